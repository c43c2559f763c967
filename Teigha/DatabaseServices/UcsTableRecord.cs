/*
 * Wraps one native Ucs table record as a SymbolTableRecord, adding an unchecked cast of the stored
 * pointer to the native record type.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbUcsTableRecord")]
    public class UcsTableRecord : SymbolTableRecord
    {
        internal unsafe OdDbUCSTableRecord* GetImpObj()
        {
            return (OdDbUCSTableRecord*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        protected internal UcsTableRecord(IntPtr obj, bool autoDelete)
            : base(obj, autoDelete)
        {
        }
        #endregion
    }
}
