using System;
using System.ComponentModel;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// The descriptor provider is parameterized with this class.
    /// </summary>
    [Wrapper("AcDbPolyFaceMeshVertex")]
    [TypeDescriptionProvider(typeof(Teigha.ComponentModel.TypeDescriptionProvider<PolyFaceMeshVertex>))]
    public class PolyFaceMeshVertex : Vertex
    {
        /// <summary>
        /// Treats the handle as the native face-mesh vertex; valid only while the wrapper is bound.
        /// </summary>
        internal unsafe OdDbPolyFaceMeshVertex* GetImpObj()
        {
            return (OdDbPolyFaceMeshVertex*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Internal only; vertices are wrapped from existing native objects. Binds to an existing
        /// native vertex; only this assembly can create one, and autoDelete sets ownership.
        /// </summary>
        internal PolyFaceMeshVertex(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
