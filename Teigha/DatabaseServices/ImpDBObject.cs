/*
 * Gives a native database object pointer a concrete DBObject wrapper that adds no members of its
 * own.
 */
using System;
using System.Security.Permissions;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
   /// <summary>
   /// Represents a  database resident object.
   /// </summary>
   internal sealed class ImpDBObject : DBObject
   {
      /// <summary>
      /// Both arguments pass unchanged to the DBObject constructor.
      /// </summary>
      protected internal ImpDBObject(IntPtr unmanagedObjPtr, bool autoDelete)
         : base(unmanagedObjPtr, autoDelete) { }
   }
}
