/*
 * Abstract managed wrapper over a native 2D point entity that exposes its unmanaged pointer to
 * derived wrappers.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGePointEnt2d")]
  public abstract class PointEntity2d : Entity2d
  {
    /// <summary>
    /// Casts the stored unmanaged handle to the native point-entity type so native calls can use
    /// it.
    /// </summary>
    internal unsafe OdGePointEnt2d* GetImpObj() { return (OdGePointEnt2d*)UnmanagedObject.ToPointer(); }

    internal PointEntity2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
  }
}
