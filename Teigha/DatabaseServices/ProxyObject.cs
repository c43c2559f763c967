/*
 * Wraps a native proxy object as a DBObject that other assemblies may subclass, since its
 * constructor is protected internal.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbProxyObject")]
    public class ProxyObject : DBObject
    {
        internal unsafe OdDbProxyObject* GetImpObj()
        {
            return (OdDbProxyObject*)UnmanagedObject.ToPointer();
        }

        protected internal ProxyObject(IntPtr unmanagedPointer, bool autoDelete)
          : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
