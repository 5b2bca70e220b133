/*
 * Disposing the observable and subscribing again installs a new subscriber; disposing the first
 * subscription's handle afterwards must not remove it, so the pushed 7 still arrives.
 */
using System;
using System.Collections.Generic;
using Dranetia.Phoenix.Common.Reactive;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class SingleSubscriberObservableTests
    {
        [Fact]
        public void DisposingAnOldSubscriptionKeepsTheNewSubscriber()
        {
            var observable = new SingleSubscriberObservable<int>();
            var received = new List<int>();
            var first = observable.Subscribe(_ => { });
            observable.Dispose();
            observable.Subscribe(received.Add);

            first.Dispose();
            observable.Push(7);

            Assert.Equal(new[] { 7 }, received);
        }
    }
}
