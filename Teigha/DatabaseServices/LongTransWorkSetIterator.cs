/*
 * Internal managed handle around a native long-transaction work-set iterator, created only from an
 * existing native pointer.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbLongTransWorkSetIterator")]
  internal sealed class LongTransWorkSetIterator : RXObject
  {
    /// <summary>
    /// Reinterprets the stored unmanaged handle as the typed native iterator pointer.
    /// </summary>
    internal unsafe OdDbLongTransWorkSetIterator* GetImpObj()
    {
      return (OdDbLongTransWorkSetIterator*)UnmanagedObject.ToPointer();
    }

    internal LongTransWorkSetIterator(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
