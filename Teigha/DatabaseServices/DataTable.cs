namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbDataTable")]
    public class DataTable : DBObject
    {
        /// <summary>
        /// Treats the handle as the native data table; valid only while this object is bound.
        /// </summary>
        internal unsafe OdDbDataTable* GetImpObj()
        {
            return (OdDbDataTable*)this.UnmanagedObject.ToPointer();
        }
        
        #region Constructors

        /// <summary>
        /// Binds to an existing native table; autoDelete controls ownership.
        /// </summary>
        protected internal DataTable(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion
    }
}
