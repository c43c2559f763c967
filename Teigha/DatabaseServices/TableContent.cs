using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents an AutoCAD Table object.
  ///
  /// <para><link Overview_Table, Table Object/></para>
  /// </summary>
  ///
  [Wrapper("AcDbTableContent")]
  public class TableContent : FormattedTableData
  {
    /// <summary>
    /// The cast trusts the wrapped pointer to address an OdDbTableContent; this holds only when the
    /// constructor receives such an object.
    /// </summary>
    internal unsafe OdDbTableContent* GetImpObj()
    {
      return (OdDbTableContent*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// The autoDelete flag is passed unchanged to the base wrapper, which decides ownership of the
    /// native object.
    /// </summary>
    protected internal TableContent(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
