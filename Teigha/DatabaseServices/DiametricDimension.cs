/*
 * Wraps a native diametric dimension as a Dimension, with a type description provider for
 * component-model property inspection and a typed accessor to the native object.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [System.ComponentModel.TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.DiametricDimension, TD_Mgd]], TD_Mgd")]
    [Teigha.Runtime.Wrapper("AcDbDiametricDimension")]
    public class DiametricDimension : Dimension
    {
        /// <summary>
        /// Casts without checking the native type, so the wrapper must have been created over that
        /// type.
        /// </summary>
        internal unsafe OdDbDiametricDimension* GetImpObj()
        {
            return (OdDbDiametricDimension*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        protected internal DiametricDimension(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion
    }
}
