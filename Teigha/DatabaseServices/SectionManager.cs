using System;
using System.Collections.Generic;
using System.Collections;
using Teigha.Geometry;
using Teigha.Runtime;

#pragma warning disable 1591

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbSectionManager")]
    public partial class SectionManager : DBObject, IEnumerable
    {
        /// <summary>
        /// Reinterprets the wrapped handle as the native section manager; the pointer is only valid
        /// while this wrapper holds it.
        /// </summary>
        internal unsafe OdDbSectionManager* GetImpObj()
        {
            return (OdDbSectionManager*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Accessible to derived types so subclasses can wrap the same native manager.
        /// </summary>
        protected internal SectionManager(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Enumerates the ids of its sections, read from the native object when this is called.
        /// </summary>
        public unsafe System.Collections.IEnumerator GetEnumerator()
        {
            return ObjectId.ListOf(NativeEngine.sectionManagerSections(GetImpObj())).GetEnumerator();
        }
    }
}
