/*
 * Wraps native plot settings as a DBObject; GetImpObj casts the handle unchecked, and the
 * constructor forwards the pointer and autoDelete to DBObject.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbPlotSettings")]
    public class PlotSettings : DBObject
    {
        internal unsafe OdDbPlotSettings* GetImpObj()
        {
            return (OdDbPlotSettings*)UnmanagedObject.ToPointer();
        }
        
        protected internal PlotSettings (IntPtr unmanagedPointer, bool autoDelete)
          : base(unmanagedPointer, autoDelete)
      {
        }
    }
}
