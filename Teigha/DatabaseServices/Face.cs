/*
 * Wraps a native face entity: GetImpObj reinterprets the shared handle, and the constructor passes
 * the pointer and autoDelete to Entity.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbFace")]
    public class Face : Entity
    {
        internal unsafe OdDbFace* GetImpObj()
        {
            return (OdDbFace*)UnmanagedObject.ToPointer();
        }

        protected internal Face(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
