/*
 * Wraps the native sort-entities table as a DBObject, exposing only an unchecked typed view of its
 * handle and a forwarding constructor.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbSortentsTable")]
    public class DrawOrderTable : DBObject
    {
        internal unsafe OdDbSortentsTable* GetImpObj()
        {
            return (OdDbSortentsTable*)UnmanagedObject.ToPointer();
        }
        
        protected internal DrawOrderTable(IntPtr unmanagedPointer, bool autoDelete)
          : base(unmanagedPointer, autoDelete)
      {
        }
    }
}
