/*
 * Wraps a native OdGePointEnt3d pointer as an abstract Entity3d, with a typed accessor.
 */
using System;
using System.Security.Permissions;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGePointEnt3d")]
  public abstract class PointEntity3d : Entity3d
  {
    /// <summary>
    /// Hides Entity3d.GetImpObj and casts the same unmanaged pointer to the point-entity type.
    /// </summary>
    internal unsafe OdGePointEnt3d* GetImpObj()
    {
      return (OdGePointEnt3d*)UnmanagedObject.ToPointer();
    }

    internal PointEntity3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
  }
}
