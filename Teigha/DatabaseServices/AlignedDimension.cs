/*
 * Wraps a native aligned dimension as a Dimension, adds a typed accessor to its native object, and
 * registers a type description provider for component-model property inspection.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbAlignedDimension")]
    [System.ComponentModel.TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.AlignedDimension, TD_Mgd]], TD_Mgd")]
    public class AlignedDimension : Dimension
    {
        /// <summary>
        /// Casts the stored pointer without checking its type, so the wrapper must have been built
        /// over that native type.
        /// </summary>
        internal unsafe OdDbAlignedDimension* GetImpObj()
        {
            return (OdDbAlignedDimension*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        protected internal AlignedDimension(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion
    }
}
