using System;
using System.Collections;
using System.Collections.Generic;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbIdMappingIter")]
  internal sealed class IdMappingEnumerator : RXObject, IEnumerator
  {
    /// <summary>
    /// Starts true so the enumerator begins before the first mapping entry.
    /// </summary>
    bool m_bBeforeFirst = true;
    internal IdMappingEnumerator(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    { }

    /// <summary>
    /// The cast is unchecked and assumes the pointer addresses an OdDbIdMappingIter.
    /// </summary>
    unsafe internal OdDbIdMappingIter* GetImpObj()
    {
      return (OdDbIdMappingIter*)UnmanagedObject.ToPointer();
    }
  }
}
