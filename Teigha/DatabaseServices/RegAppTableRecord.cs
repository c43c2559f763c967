/*
 * Wraps one RegApp table record; the constructor only forwards the pointer and ownership flag.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbRegAppTableRecord")]
    public class RegAppTableRecord : SymbolTableRecord
    {
        #region Constructors

        protected internal RegAppTableRecord(IntPtr obj, bool autoDelete)
            : base(obj, autoDelete)
        {
        }
        #endregion
    }
}
