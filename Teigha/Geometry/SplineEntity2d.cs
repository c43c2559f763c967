using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGeSplineEnt2d")]
  public abstract partial class SplineEntity2d : Curve2d
  {
    private protected SplineEntity2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

    /// <summary>
    /// Uses Tolerance.Global, read at call time, so the result follows whatever global tolerance is
    /// current.
    /// </summary>
    public int GetContinuityAtKnot(int index) { return GetContinuityAtKnot(index, Tolerance.Global); }

    /// <summary>
    /// The degree less the knot's multiplicity, counting the knots equal to it within
    /// tolerance.EqualPoint.
    /// </summary>
    public unsafe int GetContinuityAtKnot(int index, Tolerance tolerance) { return NativeEngine.splineContinuityAtKnot(GetImpObj(), index, tolerance.EqualPoint); }

    /// <summary>
    /// Reinterprets the wrapped pointer as the native spline type; not meaningful once the native
    /// object is gone.
    /// </summary>
    internal unsafe OdGeSplineEnt2d* GetImpObj() { return (OdGeSplineEnt2d*)UnmanagedObject.ToPointer(); }
  }
}
