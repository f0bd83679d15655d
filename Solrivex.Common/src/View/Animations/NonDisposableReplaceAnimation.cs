/*
 * Replace animation whose RestoreTree only detaches the old child from Parent, using
 * ComponentRemoveMode.Remove.
 */
using Pulse.Scene;

namespace Solrivex.Common.View.Animations
{
    public class NonDisposableReplaceAnimation : DefaultReplaceAnimation
    {
        public NonDisposableReplaceAnimation(Node parent, Node oldChild, Node newChild)
            : base(parent, oldChild, newChild)
        {
        }

        public override void RestoreTree()
        {
            Parent.RemoveChild(OldChild, Pulse.ComponentRemoveMode.Remove);
        }
    }
}
