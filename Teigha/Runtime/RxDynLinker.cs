/*
 * Declares six delegate types that share one signature, a sender object plus
 * DynamicLinkerEventArgs, in a load group and an unload group.
 */
namespace Teigha.Runtime
{
  public delegate void ModuleLoadedEventHandler(object sender, DynamicLinkerEventArgs e);
  public delegate void ModuleLoadingEventHandler(object sender, DynamicLinkerEventArgs e);
  public delegate void ModuleLoadAbortedEventHandler(object sender, DynamicLinkerEventArgs e);

  /// <summary>
  /// The unload group mirrors the load group one for one, and its three delegates differ only in
  /// name.
  /// </summary>
  public delegate void ModuleUnloadedEventHandler(object sender, DynamicLinkerEventArgs e);
  public delegate void ModuleUnloadingEventHandler(object sender, DynamicLinkerEventArgs e);
  public delegate void ModuleUnloadAbortedEventHandler(object sender, DynamicLinkerEventArgs e);
}
