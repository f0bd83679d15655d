/*
 * Builds win-line animations for an animation-based engine where each position holds one icon
 * node. For every position on the line whose icon has the requested state, a sequence resets the
 * icon, lifts its draw order, plays the state and waits for its length. These sequences are padded
 * to the longest and run in parallel. The stop action restores draw orders, sends default and then
 * fade, and ends every sequence.
 */
using S = Solrivex.Machines.Slots;
namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using Pulse.Events;
	using Pulse.Scene;
	using ReelEngine.GameComponents;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.NetAPI;
	using ReelEngine.Utils;
	using System.Collections.Generic;
	using System.Linq;
	using ReelEngine.Actions.Infra;

	public class AnimationGameWinLineActionProvider : BaseWinLineActionProvider
	{
		private readonly AnimationBasedGameEngine.AnimationBasedGameEngine _gameEngine;

		/// <summary>
		/// Offset added when an icon is lifted: an icon with DrawOrder 5 at position 3 is set to 5
		/// + 1000 + 3 = 1008, so later positions draw above earlier ones.
		/// </summary>
		protected const int AnimationDrawOrder = 1000;
		protected readonly DynamicDrawOrdersProvider _dynamicDrawOrdersProvider;

		public AnimationGameWinLineActionProvider(Pulse.ServiceContainer container,
					Dictionary<int, int> iconsSoundPriority = null,
					Dictionary<int, int> substituteIconSound = null,
					bool playIconSoundsWithStateMachine = false,
					bool pauseBackSoundOnWinLines = false,
					List<int> pauseBackSoundIconsIdsList = null)
					: base(container, iconsSoundPriority, substituteIconSound, playIconSoundsWithStateMachine, pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList)
		{
			// Throws InvalidCastException unless the registered engine is an
			// AnimationBasedGameEngine.
			_gameEngine = (AnimationBasedGameEngine.AnimationBasedGameEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;

			_dynamicDrawOrdersProvider = container.GetService<DynamicDrawOrdersProvider>();
		}

		/// <summary>
		/// use this only wwhen icons are not reels
		/// </summary>
		protected override void CreateAnimationActions(Line winLine, string animName = "anim")
		{
			ShowLogoUnderIcons();

			var res = new List<AbstractIntervalAction>();
			var iconPositions = new Dictionary<int, Node>();
			foreach (int position in winLine.IconsIndexes)
			{
				Node icon = _gameEngine.GetIconByPosition(position);
				if (icon != null)
				{
					if (icon.StateMachine != null && icon.StateMachine.FindStateById(animName) != null)
					{
						// The state's EnterAction must be an AbstractIntervalAction; its Duration
						// becomes the wait that ends the sequence.
						var animDuration = ((AbstractIntervalAction)icon.StateMachine.FindStateById(animName).EnterAction).Duration;

						res.Add(new SequenceIntervalAction(

									new FuncIntervalAction(() => icon.StateMachine.SendEvent(new ParamEvent<string>("default")), true),
									new FuncIntervalAction(() => _gameEngine.SetIconDrawOrder(position, icon.DrawOrder + AnimationDrawOrder + position), true),
									new FuncIntervalAction(() => icon.StateMachine.SendEvent(new ParamEvent<string>(animName)), true),
									new EmptyIntervalAction(animDuration)));

						// Icons without the state are left out here, so the stop action never
						// touches them; a position repeated in IconsIndexes makes Add throw.
						iconPositions.Add(position, icon);
					}
				}
			}

			// When no icon on the line had the animation the duration is 0.
			var maxIconDuration = res.Select(e => e.Duration).DefaultIfEmpty().Max();

			// Pads every sequence to the longest, e.g. 800 and 1200 both become 1200, so all icons
			// finish together.
			res.ForEach(e => e.Duration = maxIconDuration);

			AnimationDuration = maxIconDuration;
			WinLineAnimationAction = new ParallelIntervalAction(res);
			WinLineStopAnimationAction = new SequenceIntervalAction(
					new FuncIntervalAction(
							() => iconPositions.ForEach(i => _gameEngine.SetIconDrawOrder(i.Key, i.Value.DrawOrder)), true),
					new FuncIntervalAction(
							() => iconPositions.ForEach(i => i.Value.StateMachine.SendEvent(new ParamEvent<string>("default"))), true),
					new FuncIntervalAction(
							() => iconPositions.ForEach(i => i.Value.StateMachine.SendEvent(new ParamEvent<string>("fade"))), true),
					new FuncIntervalAction(
							() => res.ForEach(e => e.End()), true));
		}

		protected void ShowLogoUnderIcons()
		{
			// When no such provider was obtained, the logo step is skipped.
			if (_dynamicDrawOrdersProvider != null)
			{
				_dynamicDrawOrdersProvider.ShowLogoUnderMachine();
			}
		}
	}
}
