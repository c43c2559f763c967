/*
 * Declares three event-handler delegate types, each taking a sender object and an event-argument
 * object.
 */
using Teigha.Runtime;

namespace Teigha.GraphicsSystem
{
  public delegate void GsToBeUnloadedEventHandler(object sender, ModuleEventArgs e);
  public delegate void ViewWasCreatedEventHandler(object sender, ViewEventArgs e);
  public delegate void ViewToBeDestroyedEventHandler(object sender, ViewEventArgs e);
}
