/*
 * Wraps a native proxy entity; because the class is sealed and its constructor internal, instances
 * can come only from this assembly.
 */
using System;
using System.ComponentModel;
using Teigha.Runtime;
using Teigha.Colors;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbProxyEntity")]
    [TypeDescriptionProvider(typeof(Teigha.ComponentModel.TypeDescriptionProvider<ProxyEntity>))]
    public sealed class ProxyEntity : Entity
    {
        internal unsafe OdDbProxyEntity* GetImpObj()
        {
            return (OdDbProxyEntity*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// The pointer and autoDelete go to Entity unchanged.
        /// </summary>
        internal ProxyEntity(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
