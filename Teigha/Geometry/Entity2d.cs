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

    /// <summary>
    /// A new wrapper of the same type that owns a copy of the native entity.
    /// </summary>
    public unsafe object Clone()
    {
      IntPtr copy = new IntPtr(NativeEngine.copy(UnmanagedObject.ToPointer()));
      return Activator.CreateInstance(GetType(), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public,
        null, new object[] { copy, true }, null);
    }
  }
}
