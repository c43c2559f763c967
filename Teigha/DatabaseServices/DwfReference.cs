using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents an AutoCAD DwfReference object.
  /// Acts as a proxy object to the DwfDefinition object that stores the settings for
  /// the .dwf DwfUnderlayItem.
  ///
  /// <para><link Overview_DwfReference, DwfReference Object/></para>
  /// </summary>
  ///
  [Wrapper("AcDbDwfReference")]
  public class DwfReference : UnderlayReference
	{
    /// <summary>
    /// Like DgnReference, this type adds no members; the base reference wrapper holds the pointer
    /// and ownership flag.
    /// </summary>
    protected internal DwfReference(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    { 
    }
  }
}
