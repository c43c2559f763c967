/*
 * Wraps a native sequence end entity; its internal constructor only forwards pointer and ownership
 * to Entity.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbSequenceEnd")]
    public class SequenceEnd : Entity
    {
        #region Constructors

        internal SequenceEnd(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion
    }
}
