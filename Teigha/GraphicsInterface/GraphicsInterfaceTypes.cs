/*
 * Declares the graphics-interface wrapper bases and three style wrappers (display, edge, face).
 * Each style's public constructor allocates a fresh native style through NativeEngine.create and
 * owns it, while the internal constructor wraps an existing pointer with ownership chosen by the
 * caller. GetImpObj casts the held pointer back to the native style type. The Geometry namespace
 * adds the Curve2d base and Tolerance, whose shared Global instance gives the default thresholds
 * for point and vector equality.
 */
namespace Teigha.GraphicsInterface
{
    using System;
    using Teigha.Runtime;

    public abstract class NonEntityTraits : RXObject
    {
        protected internal NonEntityTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class SubEntityTraits : RXObject
    {
        protected internal SubEntityTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class Geometry : RXObject
    {
        protected internal Geometry(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    /// <summary>Numbered as the native visual style type, which DBVisualStyle casts to.</summary>
    public enum VisualStyleType
    {
        Flat,
        FlatWithEdges,
        Gouraud,
        GouraudWithEdges,
        Custom = 25
    }

    [Wrapper("OdGiDisplayStyle")]
    public class DisplayStyle : DisposableWrapper
    {
        /// <summary>
        /// Passes autoDelete true, so Dispose frees the native style this constructor created.
        /// </summary>
        public unsafe DisplayStyle() : base(new IntPtr(NativeEngine.create<OdGiDisplayStyle>()), true) { }

        /// <summary>
        /// With autoDelete false the native style outlives this wrapper; Dispose only clears the
        /// pointer.
        /// </summary>
        internal DisplayStyle(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        /// <summary>
        /// After Dispose the held pointer is IntPtr.Zero, so this returns a null pointer.
        /// </summary>
        internal unsafe OdGiDisplayStyle* GetImpObj()
        {
            return (OdGiDisplayStyle*)UnmanagedObject.ToPointer();
        }
    }

    [Wrapper("OdGiEdgeStyle")]
    public class EdgeStyle : DisposableWrapper
    {
        public unsafe EdgeStyle() : base(new IntPtr(NativeEngine.create<OdGiEdgeStyle>()), true) { }

        internal EdgeStyle(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        internal unsafe OdGiEdgeStyle* GetImpObj()
        {
            return (OdGiEdgeStyle*)UnmanagedObject.ToPointer();
        }
    }

    [Wrapper("OdGiFaceStyle")]
    public class FaceStyle : DisposableWrapper
    {
        public unsafe FaceStyle() : base(new IntPtr(NativeEngine.create<OdGiFaceStyle>()), true) { }

        internal FaceStyle(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        internal unsafe OdGiFaceStyle* GetImpObj()
        {
            return (OdGiFaceStyle*)UnmanagedObject.ToPointer();
        }
    }
}

namespace Teigha.Geometry
{
    using System;

    [Teigha.Runtime.Wrapper("OdGeCurve2d")]
    public abstract class Curve2d : Entity2d
    {
        /// <summary>
        /// private protected limits construction to derived classes in the same assembly.
        /// </summary>
        private protected Curve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    /// <summary>
    /// How close two points (EqualPoint) or vectors (EqualVector) must be to count as equal.
    /// </summary>
    public sealed class Tolerance
    {
        private double m_equalVector;
        private double m_equalPoint;

        public Tolerance(double equalVector, double equalPoint)
        {
            m_equalVector = equalVector;
            m_equalPoint = equalPoint;
        }

        /// <summary>
        /// A static field that is not readonly, so assigning a new Tolerance changes the default
        /// for every later reader of Global; it starts at 1e-12 for vectors and 1e-10 for points.
        /// </summary>
        public static Tolerance Global = new Tolerance(1e-12, 1e-10);

        public double EqualVector { get { return m_equalVector; } }
        public double EqualPoint { get { return m_equalPoint; } }
    }
}
