using System;
using System.ComponentModel;

using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Wrapper class for PolyFaceMesh entity
    /// </summary>
    [Wrapper("AcDbPolyFaceMesh")]
    [TypeDescriptionProvider(typeof(Teigha.ComponentModel.TypeDescriptionProvider<PolygonMeshVertex>))]
    public partial class PolyFaceMesh : Entity, System.Collections.IEnumerable
    {
        /// <summary>
        /// Unchecked cast of the handle to the native polyface mesh.
        /// </summary>
        internal unsafe OdDbPolyFaceMesh* GetImpObj()
        {
            return (OdDbPolyFaceMesh*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Partial class implementing IEnumerable; enumeration members live in another part of the
        /// class.
        /// </summary>
        internal PolyFaceMesh(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
