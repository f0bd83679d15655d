/*
 * Matches the default factory for show, but hide detaches the child with
 * ComponentRemoveMode.Remove instead of disposing it, and replace creates a
 * NonDisposableReplaceAnimation.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Scene;

namespace Solrivex.Common.View.Animations
{
	public class NonDisposableAnimationFactory : IAnimationFactory
	{
		public IAnimation CreateShowAnimation(Node parent, Node child)
		{
			return new DefaultShowAnimation(parent, child);
		}

		public IAnimation CreateHideAnimation(Node parent, Node child)
		{
			return new NonDisposableHideAnimation(parent, child);
		}

		public IAnimation CreateReplaceAnimation(Node parent, Node oldChild, Node newChild)
		{
			return new NonDisposableReplaceAnimation(parent, oldChild, newChild);
		}
	}
}
