/*
 * Managed wrappers for native underlay items: a general item and a DGN subclass, each passing its
 * native pointer and autoDelete flag unchanged to DisposableWrapper.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbUnderlayItem")]
  public partial class UnderlayItem : DisposableWrapper
  {
    internal unsafe OdDbUnderlayItem* GetImpObj()
    {
      return (OdDbUnderlayItem*)UnmanagedObject.ToPointer();
    }

    internal UnderlayItem(IntPtr pImpObj, bool autoDelete)
      : base(pImpObj, autoDelete)
    {
    }
  }

  //
  // <summary>
  // active for DGN
  // </summary>
  //
  [Wrapper("OdDbDgnUnderlayItem")]
  public class DgnUnderlayItem : UnderlayItem
  {
    /// <summary>
    /// Hides UnderlayItem.GetImpObj and returns the same handle cast to the DGN-specific native
    /// type.
    /// </summary>
    internal unsafe OdDbDgnUnderlayItem* GetImpObj()
    {
      return (OdDbDgnUnderlayItem*)UnmanagedObject.ToPointer();
    }

    internal DgnUnderlayItem(IntPtr pImpObj, bool autoDelete)
      : base(pImpObj, autoDelete)
    { 
    }
  }
}
