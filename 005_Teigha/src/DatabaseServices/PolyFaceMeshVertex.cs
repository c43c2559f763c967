using System;
using System.ComponentModel;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// The descriptor provider is parameterized with PolygonMeshVertex, not this class.
    /// </summary>
    [Wrapper("AcDbPolyFaceMeshVertex")]
    [TypeDescriptionProvider(typeof(Teigha.ComponentModel.TypeDescriptionProvider<PolygonMeshVertex>))]
    public class PolyFaceMeshVertex : Vertex
    {
        internal unsafe OdDbPolyFaceMeshVertex* GetImpObj()
        {
            return (OdDbPolyFaceMeshVertex*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Internal only; vertices are wrapped from existing native objects.
        /// </summary>
        internal PolyFaceMeshVertex(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
