/*
 * Wraps one native linetype table record as a SymbolTableRecord, adding only an unchecked cast of
 * the stored pointer to the native record type.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbLinetypeTableRecord")]
    public class LinetypeTableRecord : SymbolTableRecord
    {
        internal unsafe OdDbLinetypeTableRecord* GetImpObj()
        {
            return (OdDbLinetypeTableRecord*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        protected internal LinetypeTableRecord(IntPtr obj, bool autoDelete)
            : base(obj, autoDelete)
        {
        }
        #endregion
    }
}
