/*
 * Disposable contract that executes actions, reports whether it is running, and can be stopped.
 */
using System;

namespace Dranetia.Phoenix.Common.Threading
{
  public interface IActionDelayer : IDisposable
  {
    bool IsRunning { get; }

    void Execute(Action<int> action);

    void Execute(Action action);

    void Stop();
  }
}
