namespace Teigha.DatabaseServices
{
    using System;

    [System.ComponentModel.TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.PolygonMeshVertex, TD_Mgd]], TD_Mgd")]
    [Teigha.Runtime.Wrapper("AcDbPolyFaceMesh")]
    public partial class PolyFaceMesh : Entity, System.Collections.IEnumerable
    {
        /// <summary>
        /// Treats the handle as the native face mesh; valid only while the wrapper is bound.
        /// </summary>
        internal unsafe OdDbPolyFaceMesh* GetImpObj()
        {
            return (OdDbPolyFaceMesh*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        /// <summary>
        /// Binds to an existing native mesh; only this assembly can construct one, and autoDelete
        /// sets ownership.
        /// </summary>
        internal PolyFaceMesh(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion
    }
}
