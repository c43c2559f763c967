using System;
using Teigha.DatabaseServices;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
    /// <summary>
    /// Illustrates a VisualStyleTraits base class.
    /// </summary>
    [Wrapper("OdGiVisualStyleTraits")]
    public abstract class VisualStyleTraits : SubEntityTraits
    {
        /// <summary>
        /// Initializes an instance of a VisualStyleTraits with pointer and owner state.
        /// </summary>
        /// <param name="unmanagedPointer">Unmanaged pointer to be represented with this managed class</param>
        /// <param name="autoDelete">Owner state</param>
        protected internal VisualStyleTraits(
            IntPtr unmanagedPointer,
            bool autoDelete) :
            base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Reinterprets the wrapped native handle as the traits type named in the Wrapper
        /// attribute. No type check happens, so the result is valid only while the native object
        /// this wrapper was built around is still alive.
        /// </summary>
        internal unsafe OdGiVisualStyleTraits* GetImpObj()
        {
            return (OdGiVisualStyleTraits*)UnmanagedObject.ToPointer();
        }
    }
}
namespace Teigha.GraphicsInterface
{
    /// <summary>
    /// Provides support to view and render 3D world geometry data from OdGiImpWorldGeometry 
    /// and OdGiWorldDraw of Teigha for .NET 3D graphics database.
    /// </summary>
    [Wrapper("OdGiWorldGeometry")]
    public abstract class WorldGeometry : Geometry
    {
        /// <summary>
        /// Sets an explicit clipping volume. This clipping volume is intersected 
        /// with the ViewPort clipping volume during rendering.
        /// </summary>
        /// <param name="extents">New clipping volume.</param>
        public abstract void SetExtents(Extents3d extents);

        /// <summary>
        /// Signals the start of a contiguous sequence of entity elements with the same attribute values.
        /// </summary>
        public abstract void StartAttributesSegment();

        /// <summary>
        /// Initializes an instance of a WorldGeometry with pointer and owner state.
        /// </summary>
        /// <param name="unmanagedPointer">Unmanaged pointer to be represented with this managed class</param>
        /// <param name="autoDelete">Owner state</param>
        protected WorldGeometry(
            IntPtr unmanagedPointer,
            bool autoDelete) :
            base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// The cast trusts that UnmanagedObject points to a native OdGiWorldGeometry. Derived
        /// wrappers must pass a pointer of that type to the protected constructor.
        /// </summary>
        internal unsafe OdGiWorldGeometry* GetImpObj()
        {
            return (OdGiWorldGeometry*)UnmanagedObject.ToPointer();
        }
    }
}
namespace Teigha.Geometry
{
    /// <summary>
    /// Represents minimum volume bounding block.
    /// </summary>
    [Wrapper("OdGeBoundBlock2d")]
    public sealed class BoundBlock2d : Entity2d
    {
        /// <summary>
        /// Gives internal code typed native access. The pointer must not be used after the wrapper
        /// releases the native object.
        /// </summary>
        internal unsafe OdGeBoundBlock2d* GetImpObj()
        {
            return (OdGeBoundBlock2d*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Private, so only code inside this class can wrap a native bound block. autoDelete passes
        /// to the base, which decides whether disposing this wrapper also frees the native object.
        /// </summary>
        private BoundBlock2d(
            IntPtr unmanagedPointer,
            bool autoDelete) :
            base(unmanagedPointer, autoDelete)
        {
        }
    }
}
