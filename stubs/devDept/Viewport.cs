// Stand-in for the devDept viewport library, which no registry serves. A renderer is not rebuilt:
// these types only hold what SelrenixViewportForm sets, and the control draws nothing.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using devDept.Geometry;

namespace devDept.Geometry
{
    public class Point3D
    {
        public double X, Y, Z;

        public Point3D(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }
    }

    public class Quaternion
    {
        public double X, Y, Z, W;

        public Quaternion(double x, double y, double z, double w)
        {
            X = x; Y = y; Z = z; W = w;
        }
    }
}

namespace devDept.Graphics
{
    /// <summary>The graphics namespace that the form names; the stand-in renders nothing.</summary>
    public static class Renderer
    {
    }
}

namespace devDept.Eyeshot
{
    public enum projectionType { Perspective, Orthographic }

    public class Camera
    {
        public Point3D Target;
        public double Distance;
        public Quaternion Rotation;
        public projectionType ProjectionMode;
        public double FocalLength;
        public double ViewportSize;

        public Camera(Point3D target, double distance, Quaternion rotation, projectionType projectionMode, double focalLength, double viewportSize)
        {
            Target = target;
            Distance = distance;
            Rotation = rotation;
            ProjectionMode = projectionMode;
            FocalLength = focalLength;
            ViewportSize = viewportSize;
        }
    }

    public class Viewport
    {
    }

    public class SingleViewportLayout : Control, ISupportInitialize
    {
        public List<Viewport> Viewports = new List<Viewport>();
        public Color AmbientLight;
        public Camera Camera;

        /// <summary>The licence check: the stand-in accepts no key, so the viewport stays unlicensed.</summary>
        public void Unlock(string licenseKey)
        {
        }

        public bool Licensed
        {
            get { return false; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
