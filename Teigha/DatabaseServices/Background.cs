/*
 * Declares managed wrappers for the background family: a base Background and five derived kinds,
 * each tied by its Wrapper attribute to a native class name and reaching its native object through
 * the shared UnmanagedObject handle. Each class only reinterprets that handle as its own native
 * pointer type. Construction just passes the pointer and the autoDelete flag up the DBObject
 * chain.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbBackground")]
    public class Background : DBObject
    {
        /// <summary>
        /// Unchecked cast of the handle. Every derived class hides this method with new, so the
        /// pointer type you get depends on the static type of the reference you call it through.
        /// </summary>
        internal unsafe OdDbBackground* GetImpObj()
        {
            return (OdDbBackground*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Protected internal, so the five derived wrappers and subclasses in other assemblies can
        /// chain to it; the pointer and flag reach DBObject unchanged.
        /// </summary>
        protected internal Background(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }

    [Wrapper("AcDbGradientBackground")]
    public class GradientBackground : Background
    {
        /// <summary>
        /// Hides Background.GetImpObj; calling through a Background reference returns the base
        /// native pointer type instead. Treats the handle as the native gradient background; valid
        /// only while the wrapper is bound.
        /// </summary>
        internal new unsafe OdDbGradientBackground* GetImpObj()
        {
            return (OdDbGradientBackground*)UnmanagedObject.ToPointer();
        }

        protected internal GradientBackground(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }

    [Wrapper("AcDbGroundPlaneBackground")]
    public class GroundPlaneBackground : Background
    {
        /// <summary>
        /// Same unchecked reinterpretation as its siblings; if a different native type sits behind
        /// the handle, nothing here detects it.
        /// </summary>
        internal new unsafe OdDbGroundPlaneBackground* GetImpObj()
        {
            return (OdDbGroundPlaneBackground*)UnmanagedObject.ToPointer();
        }

        protected internal GroundPlaneBackground(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }

    [Wrapper("AcDbImageBackground")]
    public class ImageBackground : Background
    {
        internal new unsafe OdDbImageBackground* GetImpObj()
        {
            return (OdDbImageBackground*)UnmanagedObject.ToPointer();
        }

        protected internal ImageBackground(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }

    [Wrapper("AcDbSkyBackground")]
    public class SkyBackground : Background
    {
        internal new unsafe OdDbSkyBackground* GetImpObj()
        {
            return (OdDbSkyBackground*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Like every sibling, adds no state of its own and only forwards to the Background
        /// constructor.
        /// </summary>
        protected internal SkyBackground(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }

    [Wrapper("AcDbSolidBackground")]
    public class SolidBackground : Background
    {
        internal new unsafe OdDbSolidBackground* GetImpObj()
        {
            return (OdDbSolidBackground*)UnmanagedObject.ToPointer();
        }

        protected internal SolidBackground(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
