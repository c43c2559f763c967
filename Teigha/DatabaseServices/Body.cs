/*
 * Wraps a native body entity; GetImpObj casts the stored unmanaged pointer to the typed native
 * pointer, and the constructor hands pointer and ownership flag to Entity.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbBody")]
    public class Body : Entity
    {
        internal unsafe OdDbBody* GetImpObj()
        {
            return (OdDbBody*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        protected internal Body(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion
    }
}
