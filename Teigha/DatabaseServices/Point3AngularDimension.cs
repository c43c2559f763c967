/*
 * Wraps a native three-point angular dimension as a Dimension, with a type description provider
 * for component-model inspection.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [System.ComponentModel.TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.Point3AngularDimension, TD_Mgd]], TD_Mgd")]
    [Teigha.Runtime.Wrapper("AcDb3PointAngularDimension")]
    public class Point3AngularDimension : Dimension
    {
        /// <summary>
        /// Casts without checking the native type, so the wrapper must have been created over that
        /// type.
        /// </summary>
        internal unsafe OdDb3PointAngularDimension* GetImpObj()
        {
            return (OdDb3PointAngularDimension*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        protected internal Point3AngularDimension(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion
    }
}
