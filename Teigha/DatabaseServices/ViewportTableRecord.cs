/*
 * Wraps one native viewport table record as an AbstractViewTableRecord, adding an unchecked cast
 * of the stored pointer to the native record type.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbViewportTableRecord")]
    public class ViewportTableRecord : AbstractViewTableRecord
    {
        internal unsafe OdDbViewportTableRecord* GetImpObj()
        {
            return (OdDbViewportTableRecord*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        protected internal ViewportTableRecord(IntPtr obj, bool autoDelete)
            : base(obj, autoDelete)
        {
        }
        #endregion
    }
}
