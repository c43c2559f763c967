/*
 * Wraps the native AcDbBlockEnd entity as a sealed Entity that adds nothing beyond its internal
 * constructor.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    ///<summary>
    ///Defines the AcDbBlockEnd class.
    ///</summary>
	[Wrapper("AcDbBlockEnd")]
 	public sealed class BlockEnd : Entity
    {
		/// <summary>
		/// Both arguments pass unchanged to Entity.
		/// </summary>
		internal BlockEnd(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {	
        }
    }
}
