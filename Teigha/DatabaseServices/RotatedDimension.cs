/*
 * Wraps a native rotated dimension as a Dimension, adding a type description provider for
 * component-model inspection and a typed native accessor.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [System.ComponentModel.TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.RotatedDimension, TD_Mgd]], TD_Mgd")]
    [Teigha.Runtime.Wrapper("AcDbRotatedDimension")]
    public class RotatedDimension : Dimension
    {
        /// <summary>
        /// The cast is unchecked, so the stored pointer must be of this native type.
        /// </summary>
        internal unsafe OdDbRotatedDimension* GetImpObj()
        {
            return (OdDbRotatedDimension*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        protected internal RotatedDimension(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion
    }
}
