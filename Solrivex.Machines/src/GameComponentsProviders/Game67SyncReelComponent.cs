/*
 * Adds a "syncReels" feature to the game state machine's reel-stopping flow. The constructor puts
 * extra actions ahead of the existing enter actions of WaitAccelerationComplete and Animation,
 * built by BuildStoppingAction and BuildStopAction from the current response. When a response has
 * a "syncReels" group, the stopping action shows and animates the feature nodes outside free spins
 * and then plays them, and the stop action hides and closes them again. _isAnimShown links the
 * two. OnStoppingEntered passes the group's reel indices and the matching feature reel to the icon
 * enumerator, and OnStopEntered clears those indices.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
	public class Game67SyncReelComponent:StateMachineListener
	{

		private readonly ReelEngine.GameComponents.IIconEnumerator _iconEnumerator;
		private readonly ReelEngine.GameConfig.IGameConfig _gameConfig;
		private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
		bool _isAnimShown = false;

		public Game67SyncReelComponent(Pulse.ServiceContainer container): base(container)
		{
			_iconEnumerator =container.GetService<ReelEngine.GameComponentsProviders.IIconsEnumeratorProvider>().IconEnumerator;
			_gameConfig=container.GetService<IGameConfigProvider>().GameConfig;
			_gameStateMachine=container.GetService<IGameStateMachineProvider>().GameStateMachine;

			var stoppingAnticipationAction = _gameStateMachine.WaitAccelerationComplete.EnterAction;
			// The new action is sequenced before the saved enter action, so the feature steps run
			// before the existing waiting behaviour.
			_gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
				new LazyAction(BuildStoppingAction), stoppingAnticipationAction
			);

			var clearAnticipationAction = _gameStateMachine.Animation.EnterAction;
			_gameStateMachine.Animation.EnterAction = new SequenceAction(
				new LazyAction(BuildStopAction), clearAnticipationAction
			);
		}


		AbstractAction BuildStoppingAction()
		{
			var actions=new List<AbstractAction>();
			var gameNode=Container.GetService<reelengine.pcl.ISlotGame>().GameNode;

			var featureNode=gameNode.FindById("feature_item_0");
			// Only responses carrying a "syncReels" group get steps; all others get an empty
			// sequence.
			if(_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
				&& _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "syncReels"))
			{
				// The show and anim steps run only outside free spins, while "play" is sent in
				// both cases.
				if(_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
				{
					// The flag is set when the action is built, not when it runs, so
					// BuildStopAction knows to hide the feature item.
					_isAnimShown = true;
					actions.Add(new FuncIntervalAction(
						() => {
							featureNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
						}, true));

					actions.Add(new FuncIntervalAction(
						() => {
							gameNode.FindById("feature_0").StateMachine.SendEvent(new ParamEvent<string>("anim"));
						}, true));

					// Waits as long as the "anim" state's enter action; that action must be an
					// interval action for the cast to succeed.
					actions.Add(new EmptyIntervalAction((((AbstractIntervalAction)(gameNode.FindById("feature_0").StateMachine.FindStateById("anim").EnterAction))).Duration));
				}

				actions.Add(new FuncIntervalAction(
					() => {
						gameNode.FindById("feature_0").StateMachine.SendEvent(new ParamEvent<string>("play"));
					}, true));

			}
			return actions.Count>0? new SequenceAction(actions): new SequenceAction( new EmptyIntervalAction(0));
		}

		AbstractAction BuildStopAction()
		{
			var actions=new List<AbstractAction>();
			var gameNode=Container.GetService<reelengine.pcl.ISlotGame>().GameNode;

			var featureNode=Container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindById("feature_item_0");
			// The flag is reset before the free-spins check, so each shown animation leads to at
			// most one hide attempt.
			if(_isAnimShown)
			{
				_isAnimShown =false;
				if(_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
				{
					actions.Add(new FuncIntervalAction(()=>featureNode.StateMachine.SendEvent(new ParamEvent<string>("hide")), true));
				}
			}
			if(_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
				&& _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "syncReels"))
			{
				actions.Add(
					new FuncIntervalAction(
						() => {
							gameNode.FindById("feature_0").StateMachine.SendEvent(new ParamEvent<string>("close"));
						}, true));

				// Waits out the close animation's duration before the saved Animation enter action
				// runs.
				actions.Add(new EmptyIntervalAction((((AbstractIntervalAction)(gameNode.FindById("feature_0").StateMachine.FindStateById("close").EnterAction))).Duration));
			}
			return actions.Count>0? new SequenceAction(actions): new SequenceAction( new EmptyIntervalAction(0));
		}

		public override void OnStoppingEntered (ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			if(currentResponse.SpecialSymbolGroups != null
				&& currentResponse.SpecialSymbolGroups.Any(x => x.Type == "syncReels"))
			{
				// Uses the position values of the first "syncReels" group as the reel indices.
				var spinedReels=currentResponse.SpecialSymbolGroups.FirstOrDefault(x=>x.Type=="syncReels").Positions.Select(x=>x.Value).ToList();
				_iconEnumerator.SetCurrentFeatureReelIndex(spinedReels);
				// The feature reel is picked from the static config's SpinedReels by the first of
				// those indices.
				_iconEnumerator.SetFeatureReel(_gameConfig.StaticConfig.SpinedReels[spinedReels.FirstOrDefault()]);
			}
		}
		public override void OnStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			// An empty list clears the feature reel indices once the reels stop.
			_iconEnumerator.SetCurrentFeatureReelIndex(new List<int>());
		}
	}
}
