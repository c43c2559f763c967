using System;
using Eyeshot;

// Builds the hidden viewport form, prints its viewport's settings, then wraps the form's own
// window handle and reads it back.
class Program
{
    static unsafe void Main()
    {
        using (SelrenixViewportForm form = new SelrenixViewportForm())
        {
            var viewport = form.m_Viewport;
            Console.WriteLine("viewports: " + viewport.Viewports.Count + ", licensed: " + viewport.Licensed);
            Console.WriteLine("ambient light: " + viewport.AmbientLight);
            Console.WriteLine("camera: distance " + viewport.Camera.Distance + ", " + viewport.Camera.ProjectionMode
                + ", rotation w " + viewport.Camera.Rotation.W);
            Console.WriteLine("anchor: " + viewport.Anchor + ", size: " + viewport.Size);

            WindowWrapper wrapper = new WindowWrapper((HWND__*)form.Handle.ToPointer());
            Console.WriteLine("handle kept: " + (wrapper.Handle == form.Handle));
        }
    }
}
