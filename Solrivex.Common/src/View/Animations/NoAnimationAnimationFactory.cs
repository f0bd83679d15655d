/*
 * Makes the same tree changes as the animated factories, but at once. Each method returns an
 * ActionAnimation that, on the game's context, adds the child, removes and disposes it, or
 * disposes the old child and adds the new one.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.Common.View.Animations
{
	public class NoAnimationAnimationFactory : IAnimationFactory
	{
		public IAnimation CreateShowAnimation(Node parent, Node child)
		{
			return new ActionAnimation(parent.Game, () => parent.AddChild(child));
		}

		public IAnimation CreateHideAnimation(Node parent, Node child)
		{
			return new ActionAnimation(parent.Game, () => parent.RemoveChild(child, ComponentRemoveMode.Dispose));
		}

		public IAnimation CreateReplaceAnimation(Node parent, Node oldChild, Node newChild)
		{
			return new ActionAnimation(parent.Game, () =>
				{
					parent.RemoveChild(oldChild, ComponentRemoveMode.Dispose);
					parent.AddChild(newChild);
				});
		}
	}
}
