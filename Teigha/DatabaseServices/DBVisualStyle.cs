/*
 * Wraps a native visual style and exposes its display, edge and face styles and its type. The
 * three style properties copy native data out into new managed objects on read and pass a managed
 * object's native pointer on write, while Type converts enums by number.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("OdDbVisualStyle")]
    public class DBVisualStyle : DBObject
    {
        #region Constructors

        protected internal DBVisualStyle(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion

        /// <summary>
        /// Factory that only calls the protected constructor, letting internal code build a wrapper
        /// around an existing native pointer.
        /// </summary>
        internal static DBVisualStyle Create(IntPtr unmanagedPointer, bool bAutoDelete)
        {
            return new DBVisualStyle(unmanagedPointer, bAutoDelete);
        }

        internal unsafe OdDbVisualStyle* GetImpObj()
        {
            return (OdDbVisualStyle*)this.UnmanagedObject.ToPointer();
        }

        public unsafe Teigha.GraphicsInterface.DisplayStyle DisplayStyle
        {
            get
            {
                // Reading builds a new style object, fills its native side from the visual style's
                // data, and returns a second wrapper over that new object with autoDelete false,
                // so that wrapper does not delete it. Edits to the returned style reach only the
                // new object; assign it back through the setter to change the visual style.
                Teigha.GraphicsInterface.DisplayStyle style = new Teigha.GraphicsInterface.DisplayStyle();
                NativeEngine.copyDisplayStyle(style.GetImpObj(), NativeEngine.visualStyleDisplayStyle(GetImpObj()));
                return new Teigha.GraphicsInterface.DisplayStyle(new IntPtr(style.GetImpObj()), false);
            }
            set
            {
                NativeEngine.setVisualStyleDisplayStyle(GetImpObj(), value.GetImpObj());
            }
        }

        public unsafe Teigha.GraphicsInterface.EdgeStyle EdgeStyle
        {
            get
            {
                // Same copy-out pattern as DisplayStyle: the returned object is separate from the
                // visual style's own data.
                Teigha.GraphicsInterface.EdgeStyle style = new Teigha.GraphicsInterface.EdgeStyle();
                NativeEngine.copyEdgeStyle(style.GetImpObj(), NativeEngine.visualStyleEdgeStyle(GetImpObj()));
                return new Teigha.GraphicsInterface.EdgeStyle(new IntPtr(style.GetImpObj()), false);
            }
            set
            {
                NativeEngine.setVisualStyleEdgeStyle(GetImpObj(), value.GetImpObj());
            }
        }

        public unsafe Teigha.GraphicsInterface.FaceStyle FaceStyle
        {
            get
            {
                Teigha.GraphicsInterface.FaceStyle style = new Teigha.GraphicsInterface.FaceStyle();
                NativeEngine.copyFaceStyle(style.GetImpObj(), NativeEngine.visualStyleFaceStyle(GetImpObj()));
                return new Teigha.GraphicsInterface.FaceStyle(new IntPtr(style.GetImpObj()), false);
            }
            set
            {
                NativeEngine.setVisualStyleFaceStyle(GetImpObj(), value.GetImpObj());
            }
        }

        public unsafe Teigha.GraphicsInterface.VisualStyleType Type
        {
            get
            {
                // The enum is cast by numeric value in both directions, so VisualStyleType and the
                // native type enum must keep the same number for each member.
                return (Teigha.GraphicsInterface.VisualStyleType)NativeEngine.visualStyleType(GetImpObj());
            }
            set
            {
                NativeEngine.setVisualStyleType(GetImpObj(), (OdGiVisualStyle.Type)value);
            }
        }
    }
}
