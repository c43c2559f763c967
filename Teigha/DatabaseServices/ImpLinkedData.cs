/*
 * Gives LinkedData a sealed internal subclass that only forwards the native pointer and autoDelete
 * flag to its base.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    internal sealed class ImpLinkedData : LinkedData
    {
        protected internal ImpLinkedData(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
