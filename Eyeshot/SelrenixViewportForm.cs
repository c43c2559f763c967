/*
 * Creates a 1x1 pixel form at (-50,-50) with no control box and no taskbar entry, holding one
 * Eyeshot SingleViewportLayout with a single perspective viewport. It also wraps a native window
 * handle as an IWin32Window.
 */
using System;
using System.ComponentModel;
using Eyeshot;
using devDept.Geometry;
using devDept.Graphics;
using devDept.Eyeshot;

namespace Eyeshot
{
    /// <summary />
    public class SelrenixViewportForm : System.Windows.Forms.Form
    {
        public SingleViewportLayout m_Viewport;
        private System.ComponentModel.Container m_Components;

        /// <summary />
        public SelrenixViewportForm()
        {
            InitializeComponent();
        }

        /// <summary />
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on explicit disposal; the base form is disposed
            // on both paths.
            if (disposing) try
                {
                    if (m_Components != null) m_Components.Dispose();
                }
                finally { base.Dispose(true); }
            else base.Dispose(false);
        }

        /// <summary />
        protected void InitializeComponent()
        {
            m_Viewport = new SingleViewportLayout();
            m_Viewport.Unlock("YOUR-EYESHOT-LICENSE-KEY");

            ((System.ComponentModel.ISupportInitialize)(m_Viewport)).BeginInit();
            this.SuspendLayout();

            m_Viewport.Viewports.Add(new Viewport());
            m_Viewport.AmbientLight = System.Drawing.Color.FromArgb(50, 50, 50);
            m_Viewport.Anchor = System.Windows.Forms.AnchorStyles.Top |
                                 System.Windows.Forms.AnchorStyles.Bottom |
                                 System.Windows.Forms.AnchorStyles.Left |
                                 System.Windows.Forms.AnchorStyles.Right;
            m_Viewport.Camera = new devDept.Eyeshot.Camera(new Point3D(0, 0, 0), 100,
                new Quaternion(0.12940952255126034, 0.2241438680420134, 0.4829629131445341, 0.8365163037378079),
                devDept.Eyeshot.projectionType.Perspective, 50, 1920);
            m_Viewport.Cursor = System.Windows.Forms.Cursors.Default;
            m_Viewport.Location = new System.Drawing.Point(0, 0);
            m_Viewport.Name = "viewport";
            m_Viewport.Size = new System.Drawing.Size(100, 100);
            m_Viewport.TabIndex = 0;
            ((System.ComponentModel.ISupportInitialize)(m_Viewport)).EndInit();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(-50, -50);
            this.ClientSize = new System.Drawing.Size(1, 1);
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            this.ShowInTaskbar = false;

            this.Controls.Add(m_Viewport);

            this.Name = "SelrenixViewportForm";
            this.Text = "SelrenixViewportForm";

            this.ResumeLayout(false);
        }
    }

    public class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        private IntPtr hwnd;

        public unsafe WindowWrapper(HWND__* handle)
        {
            // The raw native pointer is stored as an IntPtr, so this constructor requires an
            // unsafe context.
            this.hwnd = new IntPtr(handle);
        }
        public virtual IntPtr Handle
        {
            get
            {
                return hwnd;
            }
        }
    }
}
