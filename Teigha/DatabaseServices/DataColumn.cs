/*
 * Wraps a native data column as an RXObject, only passing pointer and ownership to the base and
 * exposing the typed native pointer through GetImpObj.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("OdDbDataColumn")]
    public class DataColumn : Teigha.Runtime.RXObject
    {
        internal unsafe OdDbDataColumn* GetImpObj()
        {
            return (OdDbDataColumn*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        protected internal DataColumn(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion
    }
}
