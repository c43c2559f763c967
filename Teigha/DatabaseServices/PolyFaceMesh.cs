using System;
using System.ComponentModel;

using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Wrapper class for PolyFaceMesh entity
    /// </summary>
    [Wrapper("AcDbPolyFaceMesh")]
    [TypeDescriptionProvider(typeof(Teigha.ComponentModel.TypeDescriptionProvider<PolyFaceMesh>))]
    public partial class PolyFaceMesh : Entity, System.Collections.IEnumerable
    {
        /// <summary>
        /// Unchecked cast of the handle to the native polyface mesh. Treats the handle as the native
        /// face mesh; valid only while the wrapper is bound.
        /// </summary>
        internal unsafe OdDbPolyFaceMesh* GetImpObj()
        {
            return (OdDbPolyFaceMesh*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Partial class implementing IEnumerable; enumeration members live in another part of the
        /// class. Binds to an existing native mesh; only this assembly can construct one, and
        /// autoDelete sets ownership.
        /// </summary>
        internal PolyFaceMesh(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Enumerates the ids of its vertices, read from the native object when this is called.
        /// </summary>
        public unsafe System.Collections.IEnumerator GetEnumerator()
        {
            return ObjectId.ListOf(NativeEngine.polyFaceMeshVertices(GetImpObj())).GetEnumerator();
        }
    }
}
