/*
 * Wraps the native Xrecord as a sealed DBObject; its internal constructor means only this assembly
 * can bind one to a native pointer.
 */
using System;
using System.Runtime;
using Teigha.Runtime;
using Teigha.Colors;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbXrecord")]
    public sealed class Xrecord : DBObject
    {
        internal unsafe OdDbXrecord* GetImpObj()
        {
            return (OdDbXrecord*)UnmanagedObject.ToPointer();
        }

        internal Xrecord(IntPtr unmanagedPointer, bool autoDelete)
          : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
