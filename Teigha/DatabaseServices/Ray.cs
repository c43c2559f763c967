/*
 * Wraps a native ray as a Curve, passing pointer and ownership to the base and exposing an
 * unchecked cast to the native ray type.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbRay")]
    public class Ray : Curve
    {
        #region Constructors

        protected internal Ray(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion

        internal unsafe OdDbRay* GetImpObj()
        {
            return (OdDbRay*)this.UnmanagedObject.ToPointer();
        }
    }
}
