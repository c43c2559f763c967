/*
 * Wraps a native point entity and exposes its ECS rotation and thickness, each property reading
 * and writing through NativeEngine calls on the native object.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbPoint")]
    public class DBPoint : Entity
    {
        #region Constructors

        protected internal DBPoint(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion

        internal unsafe OdDbPoint* GetImpObj()
        {
            return (OdDbPoint*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// No managed copy is kept: each get and set crosses into native code on every access.
        /// </summary>
        public unsafe double EcsRotation
        {
            get { return NativeEngine.pointEcsRotation(GetImpObj()); }
            set { NativeEngine.setPointEcsRotation(GetImpObj(), value); }
        }

        public unsafe double Thickness
        {
            get { return NativeEngine.pointThickness(GetImpObj()); }
            set { NativeEngine.setPointThickness(GetImpObj(), value); }
        }
    }
}
