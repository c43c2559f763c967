/*
 * Wraps a native solid entity, registers a type description provider for component-model
 * inspection, and exposes an unchecked cast of the stored pointer to the native type.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbSolid")]
    [System.ComponentModel.TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.Solid, TD_Mgd]], TD_Mgd")]
    public class Solid : Entity
    {
        internal unsafe OdDbSolid* GetImpObj()
        {
            return (OdDbSolid*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        protected internal Solid(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion
    }
}
