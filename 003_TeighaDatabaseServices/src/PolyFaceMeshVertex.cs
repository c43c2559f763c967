namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbPolyFaceMeshVertex")]
    [System.ComponentModel.TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.PolygonMeshVertex, TD_Mgd]], TD_Mgd")]
    public class PolyFaceMeshVertex : Vertex
    {
        /// <summary>
        /// Treats the handle as the native face-mesh vertex; valid only while the wrapper is bound.
        /// </summary>
        internal unsafe OdDbPolyFaceMeshVertex* GetImpObj()
        {
            return (OdDbPolyFaceMeshVertex*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        /// <summary>
        /// Binds to an existing native vertex; only this assembly can create one, and autoDelete
        /// sets ownership.
        /// </summary>
        internal PolyFaceMeshVertex(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion
    }
}
