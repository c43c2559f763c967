/*
 * Wraps native raster variables as a DBObject; GetImpObj only reinterprets the handle and checks
 * nothing about what the native object actually is.
 */
using System;
using System.Security;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbRasterVariables")]
    public class RasterVariables : DBObject
    {
        internal unsafe OdDbRasterVariables* GetImpObj()
        {
            return (OdDbRasterVariables*)UnmanagedObject.ToPointer();
        }
    
        protected internal RasterVariables(IntPtr unmanagedPointer, bool autoDelete)
          : base(unmanagedPointer, autoDelete)
      {
        }
    }
}
