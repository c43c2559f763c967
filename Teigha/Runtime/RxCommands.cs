/*
 * Declares two interfaces with no implementation here: one exposes read-only command metadata
 * properties, the other a pair of parameterless void methods.
 */
using System;

namespace Teigha.Runtime
{
  public interface ICommandLineCallable
  {
    System.Type ContextMenuExtensionType { get; }

    CommandFlags Flags { get; }

    string GlobalName { get; }

    string GroupName { get; }

    string HelpFileName { get; }

    string HelpTopic { get; }

    string LocalizedNameId { get; }
  }

  public interface IExtensionApplication
  {
    void Initialize();

    void Terminate();
  }
}
