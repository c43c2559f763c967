namespace Teigha.DatabaseServices
{
    using System;

    [System.ComponentModel.TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.RadialDimensionLarge, TD_Mgd]], TD_Mgd")]
    [Teigha.Runtime.Wrapper("AcDbRadialDimensionLarge")]
    public class RadialDimensionLarge : Dimension
    {
        /// <summary>
        /// Treats the handle as the native large radial dimension; valid only while the wrapper
        /// stays bound.
        /// </summary>
        internal unsafe OdDbRadialDimensionLarge* GetImpObj()
        {
            return (OdDbRadialDimensionLarge*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        /// <summary>
        /// Binds to an existing native dimension; autoDelete decides whether disposing frees it.
        /// </summary>
        protected internal RadialDimensionLarge(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion
    }
}
