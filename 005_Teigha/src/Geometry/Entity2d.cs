#pragma warning disable 1591

using System;
using System.Security.Permissions;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGeEntity2d")]
  public abstract partial class Entity2d : DisposableWrapper, ICloneable
  {
    /// <summary>
    /// Reinterprets the stored handle as the native entity; the cast is unchecked, so the handle
    /// must point to an OdGeEntity2d.
    /// </summary>
    internal unsafe OdGeEntity2d* GetImpObj()
    {
      return (OdGeEntity2d*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Subclasses pass autoDelete to say whether this wrapper owns the native object.
    /// </summary>
    private protected Entity2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
  }
}
