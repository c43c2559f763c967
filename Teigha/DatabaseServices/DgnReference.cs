using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents an AutoCAD DgnReference object.
  /// Acts as a proxy object to the DgnDefinition object that stores the settings for
  /// the .dgn DgnUnderlayItem.
  ///
  /// <para><link Overview_DgnReference, DgnReference Object/></para>
  /// </summary>
  ///
  [Wrapper("AcDbDgnReference")]
  public class DgnReference : UnderlayReference
  {
    /// <summary>
    /// This wrapper adds no native accessor and relies on UnderlayReference for all access to the
    /// pointer.
    /// </summary>
    protected internal DgnReference(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    { 
    }
  }
}
