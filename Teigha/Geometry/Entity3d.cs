#pragma warning disable 1591

using System;
using System.Security.Permissions;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGeEntity3d")]
  public abstract partial class Entity3d : DisposableWrapper, ICloneable
  {
    /// <summary>
    /// Unchecked cast of the stored handle; it is only valid while the handle points to an
    /// OdGeEntity3d.
    /// </summary>
    internal unsafe OdGeEntity3d* GetImpObj()
    {
      return (OdGeEntity3d*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// autoDelete is forwarded to DisposableWrapper and decides whether disposal frees the native
    /// object.
    /// </summary>
    private protected Entity3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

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
