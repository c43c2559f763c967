/*
 * Wraps the native AcDbSectionSettings object as a DBObject with no members beyond construction
 * and pointer access.
 */
using System;
using Teigha.Runtime;

#pragma warning disable 1591

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbSectionSettings")]
    public class SectionSettings : DBObject
    {
        internal unsafe OdDbSectionSettings* GetImpObj()
        {
            // Reinterprets the stored handle as the native type with no null or type check.
            return (OdDbSectionSettings*)this.UnmanagedObject.ToPointer();
        }

        protected internal SectionSettings(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
