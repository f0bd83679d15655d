/*
 * Plays a one-off icon animation with its sound on every cell showing symbol id 11 when the
 * response contains a "newRespinRound" group, and does nothing otherwise; StopFeature contributes
 * nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121.RespinFeatures
{
	public class Game121RespinAgainFeature : Game121IFeatures
	{
		protected ServiceContainer _container;
		protected readonly MultiSceneReelsEngine _reelEngine;

		protected ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;

		protected readonly ReelEngine.GameComponents.IIconsSoundModel _iconsSoundModel;

		public Game121RespinAgainFeature(ServiceContainer container)
		{
			_container = container;
			_reelEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_iconsSoundModel = container.GetService<ReelEngine.GameComponentsProviders.IIconsSoundModelProvider>().IconsSoundModel;
		}

		public AbstractAction ProcessFeature(IList<SpecialSymbolGroup> specGroups)
		{
			var items = new List<AbstractAction>();
			var newrespin = specGroups != null && specGroups.Any(arg => arg.Type == "newRespinRound");
			if (!newrespin)
				return new EmptyIntervalAction(0);

			// The loop walks reels by lines and indexes ViewReels[reel][line], so ViewReels must
			// hold at least ReelCount lists of LineCount ids each.
			for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
			{
				for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
				{
					int symbolDrawId = _gameStateMachine.CurrentResponse.ViewReels[i][j];
					if(symbolDrawId == 11)
					{
						// The entity and its drawable index are read while building; the closures
						// below reuse them when the action runs.
						Entity targetEntity = _reelEngine.GetStopedEntities(i, j).FirstOrDefault();
						int drawId = targetEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
						List<AbstractAction> actions = new List<AbstractAction>();
						Node node = targetEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
						var anim1Duration = ((node.StateMachine.FindStateById("anim")?.EnterAction as AbstractIntervalAction).Duration);

						actions.Add(new FuncIntervalAction(() => {
							_reelEngine.StartAnimation(targetEntity, "anim");
							// Stopping before playing makes a sound already playing for this
							// drawable restart from the beginning.
							_iconsSoundModel.GetIconSound(drawId).Stop();
							_iconsSoundModel.GetIconSound(drawId).Play();
						}));
						actions.Add(new EmptyIntervalAction(anim1Duration));
						actions.Add(new FuncIntervalAction(() => {
							_reelEngine.StopAnimation(targetEntity, "anim");
							_iconsSoundModel.GetIconSound(drawId).Stop();
						}));

						items.Add(new SequenceAction(actions));
					}
				}
			}
			// All cell sequences run in parallel; this extra 500 wait sets the minimum length of
			// the whole action, including when no cell matches.
			items.Add(new EmptyIntervalAction(500));

			return new ParallelAction(items);
		}

		public AbstractAction StopFeature()
		{
			return new EmptyIntervalAction(0);
		}
	}
}
