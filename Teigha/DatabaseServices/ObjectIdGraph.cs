/*
 * Wraps a native object id graph as a Graph subclass. GetImpObj returns the held handle typed as
 * the base native graph, OdDbGraph.
 */
using System;

using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents an ObjectIdGraph
  /// </summary>

  [Wrapper("OdDbObjectIdGraph")]
  public class ObjectIdGraph : Graph
  {
    internal unsafe OdDbGraph* GetImpObj()
    {
      return (OdDbGraph*)UnmanagedObject.ToPointer();
    }

    internal ObjectIdGraph(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
