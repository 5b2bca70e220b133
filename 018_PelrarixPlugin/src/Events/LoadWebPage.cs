/*
 * Prism publish/subscribe event whose payload is a single string.
 */
using System.Diagnostics.CodeAnalysis;
using Prism.Events;

namespace PelrarixPlugin.Events
{
    internal class LoadWebPage : PubSubEvent<string>
    {
    }
}
