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
        /// Factory used inside this assembly to wrap an existing native visual style.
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
                // Builds a fresh style first, then copies the native style's current values into
                // it.
                Teigha.GraphicsInterface.DisplayStyle style = new Teigha.GraphicsInterface.DisplayStyle();
                Module1.pgh(style.GetImpObj(), Module1.pgd(GetImpObj()));
                IntPtr pointer = new IntPtr((void*)style.GetImpObj());
                // Returned with autoDelete false, so this wrapper does not free the native memory
                // it points to.
                return new Teigha.GraphicsInterface.DisplayStyle(pointer, false);
            }
            set
            {
                // The setter passes the given style to the native object; a null value throws on
                // GetImpObj.
                Module1.pgc(GetImpObj(), value.GetImpObj());
            }
        }

        public unsafe Teigha.GraphicsInterface.EdgeStyle EdgeStyle
        {
            get
            {
                // Same pattern as DisplayStyle: create a fresh edge style, then copy the current
                // values into it.
                Teigha.GraphicsInterface.EdgeStyle style = new Teigha.GraphicsInterface.EdgeStyle();
                Module1.ohy(style.GetImpObj(), Module1.pgb(GetImpObj()));
                IntPtr pointer = new IntPtr((void*)style.GetImpObj());
                // Returned with autoDelete false, so disposing this wrapper leaves the native
                // memory alone.
                return new Teigha.GraphicsInterface.EdgeStyle(pointer, false);
            }
            set
            {
                Module1.pga(GetImpObj(), value.GetImpObj());
            }
        }

        public unsafe Teigha.GraphicsInterface.FaceStyle FaceStyle
        {
            get
            {
                // Same pattern again for faces: fresh style, copy, then wrap without ownership.
                Teigha.GraphicsInterface.FaceStyle style = new Teigha.GraphicsInterface.FaceStyle();
                Module1.pgg(style.GetImpObj(), Module1.pfz(GetImpObj()));
                IntPtr pointer = new IntPtr((void*)style.GetImpObj());
                return new Teigha.GraphicsInterface.FaceStyle(pointer, false);
            }
            set
            {
                Module1.pfy(GetImpObj(), value.GetImpObj());
            }
        }

        public unsafe Teigha.GraphicsInterface.VisualStyleType Type
        {
            get
            {
                // The native type enum is cast directly, so both enums must keep the same
                // numbering.
                return (Teigha.GraphicsInterface.VisualStyleType)Module1.pfx(GetImpObj());
            }
            set
            {
                Module1.pfw(GetImpObj(), (OdGiVisualStyle.Type)value);
            }
        }
    }
}
