/*
 * Three abstract managed wrappers over native background-traits objects (gradient, ground plane,
 * image) share one pattern. Each constructor hands its native pointer and autoDelete flag to
 * NonEntityTraits, and each GetImpObj casts the stored UnmanagedObject back to its own native
 * struct type.
 */
namespace Teigha.GraphicsInterface
{
  using System;
  using Teigha.Runtime;

  [Wrapper("OdGiGradientBackgroundTraits")]
  public abstract class GradientBackgroundTraits : NonEntityTraits
  {
    #region Constructor
    /// <summary>
    /// Only derived classes or code in this assembly can build one, because the constructor is
    /// protected internal.
    /// </summary>
    protected internal GradientBackgroundTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion
    /// <summary>
    /// No type check is made, so the cast is valid only if the stored pointer refers to that native
    /// type.
    /// </summary>
    internal unsafe OdGiGradientBackgroundTraits* GetImpObj()
    {
      return (OdGiGradientBackgroundTraits*) UnmanagedObject.ToPointer();
    }
  }
  [Wrapper("OdGiGroundPlaneBackgroundTraits")]
  public abstract class GroundPlaneBackgroundTraits : NonEntityTraits
  {
    #region Constructor
    protected internal GroundPlaneBackgroundTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion
    internal unsafe OdGiGroundPlaneBackgroundTraits* GetImpObj()
    {
      return (OdGiGroundPlaneBackgroundTraits*) UnmanagedObject.ToPointer();
    }
  }
  [Wrapper("AcGiImageBackgroundTraits")]
  public abstract class ImageBackgroundTraits : NonEntityTraits
  {
    #region Constructor
    protected internal ImageBackgroundTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion
    internal unsafe OdGiImageBackgroundTraits* GetImpObj()
    {
      return (OdGiImageBackgroundTraits*) UnmanagedObject.ToPointer();
    }
  }
}
