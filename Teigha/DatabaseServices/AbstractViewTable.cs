/*
 * Managed wrappers for an abstract view symbol table; both constructors only pass the native
 * pointer and ownership flag up to SymbolTable.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbAbstractViewTable")]
    public abstract class AbstractViewTable : SymbolTable
    {
        #region Constructors

        protected internal AbstractViewTable(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion
    }

    /// <summary>
    /// Concrete subclass, since the abstract table itself cannot be instantiated around a native
    /// pointer.
    /// </summary>
    internal sealed class ImpAbstractViewTable : AbstractViewTable
    {
        #region Constructors

        protected internal ImpAbstractViewTable(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion
    }
}
