/*
 * Wraps the native AcDbBlockBegin entity as a sealed Entity that adds nothing beyond its internal
 * constructor.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    ///<summary>
    ///Defines the AcDbBlockBegin class.
    ///</summary>
    [Wrapper("AcDbBlockBegin")]
    public sealed class BlockBegin : Entity
    {
		/// <summary>
		/// Only this assembly creates it; both arguments pass unchanged to Entity.
		/// </summary>
		internal BlockBegin(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {	
        }   
    }
}
