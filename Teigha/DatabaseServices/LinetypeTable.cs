/*
 * Sealed wrapper for the linetype symbol table; its internal constructor only forwards pointer and
 * ownership.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbLinetypeTable")]
    public sealed class LinetypeTable : SymbolTable
    {
        #region Constructors

        internal LinetypeTable(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion
    }
}
