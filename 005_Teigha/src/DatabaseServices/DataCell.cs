using System;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbDataCell")]
    public sealed class DataCell : RXObject
    {
        /// <summary>
        /// Gives unsafe callers the native data cell behind this wrapper; no ownership is
        /// transferred.
        /// </summary>
        internal unsafe OdDbDataCell* GetImpObj()
        {
            return (OdDbDataCell*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Built only internally around an existing native cell pointer.
        /// </summary>
        internal DataCell(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete) 
        { 
                
        }
    }
}
