using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents an AutoCAD UnderlayDefinition object.
  ///
  /// <para><link Overview_UnderlayDefinition, UnderlayDefinition Object/></para>
  /// </summary>
  ///
	[Wrapper("AcDbUnderlayDefinition")]
	public abstract class UnderlayDefinition : DBObject
	{
    /// <summary>
    /// Every derived definition shares this pointer, so casting to the base native type is valid
    /// for each of them.
    /// </summary>
    internal unsafe OdDbUnderlayDefinition* GetImpObj()
    {
      return (OdDbUnderlayDefinition*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// The class is abstract, so this constructor runs only through a derived definition such as
    /// DgnDefinition.
    /// </summary>
    protected internal UnderlayDefinition(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    { 
    }
  }

  /// <summary>
  /// Represents an AutoCAD DgnDefinition object.
  /// The DgnDefinitionClass is a subclass of UnderlayDefinition which is used
  /// to attach dgn file underlays.
  ///
  /// <para><link Overview_DgnDefinition, DgnDefinition Object/></para>
  /// </summary>
  ///
  [Wrapper("AcDbDgnDefinition")]
  public class DgnDefinition : UnderlayDefinition
  {
    internal unsafe OdDbDgnDefinition* GetImpObj()
    {
      return (OdDbDgnDefinition*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// The pointer must address a DGN definition, since GetImpObj casts it without checking.
    /// </summary>
    protected internal DgnDefinition(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    { 
    }
  }
}
