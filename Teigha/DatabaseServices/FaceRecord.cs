/*
 * Wraps a native face record as a Vertex subclass; its internal constructor means only this
 * assembly can bind one to a native pointer.
 */
using System;

using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbFaceRecord")]
    public class FaceRecord : Vertex
    {
        internal unsafe OdDbFaceRecord* GetImpObj()
        {
            return (OdDbFaceRecord*)UnmanagedObject.ToPointer();
        }

        internal FaceRecord(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
