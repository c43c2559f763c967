/*
 * Abstract overrule over a native grip overrule, holding a map of grip data lists keyed by native
 * pointer and installing an ObjectId filter natively.
 */
namespace Teigha.DatabaseServices
{
    using System;
    using System.Collections.Generic;

    [Teigha.Runtime.Wrapper("OdDbGripOverrule")]
    public abstract class GripOverrule : Teigha.Runtime.Overrule
    {
        /// <summary>
        /// Readonly, so the dictionary itself is never replaced, only its contents; each key maps
        /// to one list of GripData.
        /// </summary>
        internal readonly Dictionary<IntPtr, List<GripData>> m_entityGripDataMap = new Dictionary<IntPtr, List<GripData>>();

        #region Constructors

        internal GripOverrule(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion

        internal unsafe OdDbGripOverrule* GetImpObj()
        {
            return (OdDbGripOverrule*)this.UnmanagedObject.ToPointer();
        }

        public sealed override unsafe void SetIdFilter(ObjectId[] ids)
        {
            NativeEngine.setGripOverruleIdFilter((GripOverruleImpl*)GetImpObj(), ids);
        }
    }
}
