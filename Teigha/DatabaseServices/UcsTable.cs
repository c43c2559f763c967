/*
 * Wraps the native Ucs symbol table; the internal constructor only forwards pointer and ownership.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbUcsTable")]
    public class UcsTable : SymbolTable
    {
        #region Constructors

        internal UcsTable(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion
    }
}
