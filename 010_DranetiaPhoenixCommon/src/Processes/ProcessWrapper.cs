/*
 * Adapts a Process to IProcess by passing through its exit state, id and kill, and turning its
 * exit event into an observable. The constructor wires the exit handler, so Exit is live as soon
 * as the wrapper exists.
 */
using System;
using System.Diagnostics;
using System.Reactive;
using System.Reactive.Subjects;

namespace Dranetia.Phoenix.Common.Processes
{
    public class ProcessWrapper : IProcess
    {
        private readonly Process _wrappedProcess;
        private readonly Subject<Unit> _exitObservable;

        public ProcessWrapper(Process processToWrap)
        {
            _wrappedProcess = processToWrap;
            _exitObservable = new Subject<Unit>();

            // Without this, Exited never fires and Exit never emits.
            _wrappedProcess.EnableRaisingEvents = true;
            // Emits once, then completes; a Subject does not replay, so late subscribers get only
            // the completion.
            _wrappedProcess.Exited += (s, e) =>
            {
                _exitObservable.OnNext(Unit.Default);
                _exitObservable.OnCompleted();
            };
        }

        public IObservable<Unit> Exit
        {
            get { return _exitObservable; }
        }

        public bool HasExited
        {
            get { return _wrappedProcess.HasExited; }
        }
        public int ProcessId
        {
            get { return _wrappedProcess.Id; }
        }

        public void Kill()
        {
            _wrappedProcess.Kill();
        }
    }
}
