/*
 * Checks that WindowWrapper gives back, through IWin32Window.Handle, the address it was made from.
 * It also checks that building SelrenixViewportForm leaves one viewport on the form, anchored to
 * all four sides, with dim ambient light, a perspective camera at distance 100, the licence
 * refused and the form kept out of the taskbar.
 */
using System;
using System.Windows.Forms;
using Eyeshot;
using Xunit;

public class EyeshotTests
{
    [Fact]
    public unsafe void WindowWrapperGivesBackTheHandle()
    {
        WindowWrapper wrapper = new WindowWrapper((HWND__*)new IntPtr(0x1234).ToPointer());
        Assert.Equal(new IntPtr(0x1234), ((IWin32Window)wrapper).Handle);
    }

    [Fact]
    public void FormBuildsItsViewportWithTheLicenceRefused()
    {
        using (SelrenixViewportForm form = new SelrenixViewportForm())
        {
            var viewport = form.m_Viewport;
            Assert.False(viewport.Licensed);
            Assert.Single(viewport.Viewports);
            Assert.Same(form, viewport.Parent);
            Assert.Equal(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, viewport.Anchor);
            Assert.Equal(50, viewport.AmbientLight.R);
            Assert.Equal(devDept.Eyeshot.projectionType.Perspective, viewport.Camera.ProjectionMode);
            Assert.Equal(100, viewport.Camera.Distance);
            Assert.False(form.ShowInTaskbar);
        }
    }
}
