/*
 * Abstract overrule over a native geometry overrule; its one behavior is installing an ObjectId
 * filter on the native side.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("OdDbGeometryOverrule")]
    public abstract class GeometryOverrule : Teigha.Runtime.Overrule
    {
        #region Constructors

        internal GeometryOverrule(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion

        internal unsafe OdDbGeometryOverrule* GetImpObj()
        {
            return (OdDbGeometryOverrule*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Sealed so subclasses cannot replace it; the ids array goes to NativeEngine with the
        /// native pointer cast to the implementation type.
        /// </summary>
        public sealed override unsafe void SetIdFilter(ObjectId[] ids)
        {
            NativeEngine.setGeometryOverruleIdFilter((GeometryOverruleImpl*)GetImpObj(), ids);
        }
    }
}
