/*
 * Wraps a native match-properties object. The constructor passes the pointer and autoDelete flag
 * to RXObject, and GetImpObj casts the held handle to the native type without checking it.
 */
using System;

using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents a MText Match Properties object
  /// </summary>

  [Wrapper("AcDbMatchProperties")]
  public class MatchProperties : RXObject
  {
    internal unsafe OdDbMatchProperties* GetImpObj()
    {
      return (OdDbMatchProperties*)UnmanagedObject.ToPointer();
    }

    protected internal MatchProperties(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    { }

  }
}
