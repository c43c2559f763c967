/*
 * Managed DBObject wrapper over a native render-settings object, created from an existing native
 * pointer.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbRenderSettings")]
  public class RenderSettings : DBObject
  {
    /// <summary>
    /// Hides the base GetImpObj so that it returns the more specific native type.
    /// </summary>
    internal new unsafe OdDbRenderSettings* GetImpObj()
    {
      return (OdDbRenderSettings*)UnmanagedObject.ToPointer();
    }

    protected internal RenderSettings(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
