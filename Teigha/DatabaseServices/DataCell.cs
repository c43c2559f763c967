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

        /// <summary>
        /// A new cell that owns a copy of the native cell at the pointer.
        /// </summary>
        internal static unsafe DataCell CopyFromUnmanagedObject(IntPtr unmanagedPointer)
        {
            return new DataCell(new IntPtr(NativeEngine.copy(unmanagedPointer.ToPointer())), true);
        }
    }
}
