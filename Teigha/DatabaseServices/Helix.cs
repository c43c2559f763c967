/*
 * Wraps a native helix as a Spline subclass. The constructor passes the pointer and the autoDelete
 * flag to Spline unchanged.
 */
using System;
using System.ComponentModel;

using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents a Helix object
  /// </summary>

  [Wrapper("AcDbHelix")]
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.Helix, TD_Mgd]], TD_Mgd")]
  public class Helix : Spline
  {
    internal Helix( IntPtr unmanagedObjPtr, bool autoDelete )
      : base( unmanagedObjPtr, autoDelete )
    {
    }

    unsafe internal OdDbHelix* GetImpObj()
    {
      // Casts the held handle to the native helix type without any type check.
      return (OdDbHelix*) UnmanagedObject.ToPointer();
    }

  }
}
