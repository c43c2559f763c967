using System;

using Teigha.Runtime;
using Teigha.Geometry;
using System.ComponentModel;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents a RadialDimension object
  /// </summary>

  [Wrapper("AcDbRadialDimensionLarge")]
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.RadialDimensionLarge, TD_Mgd]], TD_Mgd")]
  public class RadialDimensionLarge : Dimension
  {
    /// <summary>
    /// The cast assumes the pointer addresses an OdDbRadialDimensionLarge; no check is made. Treats
    /// the handle as the native large radial dimension; valid only while the wrapper stays bound.
    /// </summary>
    internal unsafe OdDbRadialDimensionLarge* GetImpObj()
    {
      return (OdDbRadialDimensionLarge*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Pointer and autoDelete go unchanged to Dimension, which governs the native object's
    /// lifetime. Binds to an existing native dimension; autoDelete decides whether disposing frees
    /// it.
    /// </summary>
    protected internal RadialDimensionLarge( IntPtr unmanagedObjPtr, bool autoDelete )
      : base( unmanagedObjPtr, autoDelete )
    {
    }
  }
}
