/*
 * Holds the key and modifier pair that identifies a shortcut. MatchesGesture and Equals both
 * compare exactly that pair, so two shortcuts with the same keys are equal whatever actions they
 * carry.
 */
using System;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Commands
{
    public abstract class KeyShortcutActionBase
    {
        protected Key Key { get; }
        protected ModifierKeys Modifiers { get; }

        protected KeyShortcutActionBase(Key key, ModifierKeys modifiers)
        {
            Key = key;
            Modifiers = modifiers;
        }

        public bool MatchesGesture(KeyGesture gesture)
        {
            // Modifiers must match exactly, so a Ctrl+S shortcut does not match a Ctrl+Shift+S
            // gesture.
            return gesture.Key == Key && gesture.Modifiers == Modifiers;
        }

        public override bool Equals(Object obj)
        {
            var toCompare = obj as KeyShortcutActionBase;
            if (toCompare == null) return false;
            return toCompare.Key == Key && toCompare.Modifiers == Modifiers;
        }

        public override int GetHashCode()
        {
            return Key.GetHashCode() + Modifiers.GetHashCode();
        }
    }
}
