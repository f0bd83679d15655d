/*
 * Finds the scene nodes with id "fade_static_icons" once and switches all of them between their
 * "anim" and "default" states. When useFadeDuration is set, the constructor reads FadeDuration
 * from the enter action of each node's "anim" state, so if several nodes have one, the last node's
 * value is kept.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
	internal class FadeReelsProvider : GameComponentProvider, IFadeReelsProvider
	{
		private List<Node> _fadeNodes;

		public int FadeDuration
		{
			get;
			private set;
		}

		public virtual List<Node> FadeNodes
		{
			get
			{
				// The search runs on first access, which is the constructor, so the game node must
				// already exist when this provider is built.
				if (_fadeNodes == null)
				{
					_fadeNodes = Container.GetService<ISlotGame>().GameNode
						.FindAllById<Node>("fade_static_icons");
				}
				return _fadeNodes;
			}
		}

		public FadeReelsProvider(ServiceContainer container, bool useFadeDuration = false) : base(container)
		{
			foreach (var node in FadeNodes)
			{
				if (useFadeDuration && node != null && node.StateMachine != null)
				{
					var animState = node.StateMachine.FindStateById("anim");
					if (animState != null)
					{
						FadeDuration = (animState.EnterAction as AbstractIntervalAction).Duration;
					}
				}
			}
		}

		public virtual void EnableFade(bool enable)
		{
			foreach (var node in FadeNodes)
			{
				if (node != null && node.StateMachine != null)
				{
					// The event names match the state ids, so true enters "anim" and false returns
					// to "default".
					node.StateMachine.SendEvent(new ParamEvent<string>(enable ? "anim" : "default"));
				}
			}
		}
	}
}
