/*
 * Wraps a native trace entity, registers a type description provider for component-model
 * inspection, and exposes an unchecked cast of the stored pointer to the native type.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbTrace")]
    [System.ComponentModel.TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.Trace, TD_Mgd]], TD_Mgd")]
    public class Trace : Entity
    {
        internal unsafe OdDbTrace* GetImpObj()
        {
            return (OdDbTrace*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        protected internal Trace(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion
    }
}
