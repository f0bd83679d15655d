/*
 * Switches the Game102 reel icons between the base set and the free-spin groups as the game state
 * machine changes state. The constructor subscribes handlers that send the current free-spins name
 * to the icons_holder node and call UpdateReels. UpdateReels plays a short "magic" animation and,
 * midway, rebuilds the reel config, repositions each reel entity and rewrites its DrawableIndex
 * using _iconsStep. It also sets the ways count to 243 when Init exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Components;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game102
{
	public class Game102IconReplacerProvider
	{
		private ServiceContainer _container;

		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private Pulse.Actions.ActionActivator _activator;

		private ITotalWinController _totalWinController;

		/// <summary>
		/// Looked up on first use rather than in the constructor, then kept.
		/// </summary>
		private ITotalWinController TotalWinController
		{
			get
			{
				if (_totalWinController == null)
				{
					_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
				}
				return _totalWinController;
			}
		}

		/// <summary>
		/// Offset added to base icon ids for the active free-spin group: 20, 40 or 60 for free4,
		/// free5 and free6. Any other name, or a spin outside free spins, gives 0.
		/// </summary>
		private int _iconsStep
		{
			get
			{
				if (_gameStateMachine.CurrentResponse.IsFreeSpins)
				{
					switch (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)
					{
						case "free4":
							return 20;
						case "free5":
							return 40;
						case "free6":
							return 60;
					}
				}
				return 0;
			}
		}


		public Game102IconReplacerProvider(ServiceContainer container)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

			// Scatter, FreeSpinsRecovery and EndFreeSpinsPopup exits refresh the reels
			// unconditionally; the other handlers first check the free-spins event.
			_gameStateMachine.Scatter.Exited += UpdateReels;
			
			_gameStateMachine.FreeSpinsRecovery.Entered += () =>
			{
				Node root = _container.GetService<IGameResourcesProvider>().SlotNode;
				Node holder = root.FindById("icons_holder");
				holder.StateMachine.SendEvent(new ParamEvent<String>(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name));
			};

			{
				_gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
				{
					// On an "added" event, neither the holder nor the reels change.
					if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "added")
					{
						Node root = _container.GetService<IGameResourcesProvider>().SlotNode;
						Node holder = root.FindById("icons_holder");
						holder.StateMachine.SendEvent(new ParamEvent<String>(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name));
						UpdateReels();
					}
				};
			}

			_gameStateMachine.FreeSpins.Exited += () =>
			{
				// Only a "groupSwitched" event changes the icon group after a free spin.
				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
				{
					Node root = _container.GetService<IGameResourcesProvider>().SlotNode;
					Node holder = root.FindById("icons_holder");
					holder.StateMachine.SendEvent(new ParamEvent<String>(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name));
					UpdateReels();
				}
			};

			_gameStateMachine.FreeSpinsRecovery.Exited += UpdateReels;

			_gameStateMachine.EndFreeSpinsPopup.Exited += UpdateReels;

			
			_gameStateMachine.Bonus.Exited += () =>
			{
				// Outside free spins, or on a finished event, the icons stay as they are after a
				// bonus.
				if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
				{
					Node root = _container.GetService<IGameResourcesProvider>().SlotNode;
					Node holder = root.FindById("icons_holder");
					holder.StateMachine.SendEvent(new ParamEvent<String>(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name));
					UpdateReels();
				}
			};


			_gameStateMachine.Init.Exited += () =>
			{
				TotalWinController.SetWaysCount(243);
			};
		}

		private void UpdateReels()
		{
			// A sequence still running from an earlier call is stopped so its steps do not
			// interleave with the new one.
			if (_activator != null)
			{
				_activator.Stop();
			}

			Node root = _container.GetService<ISlotGame>().GameNode;
			Node magicNode = root.FindById("magic");
			_activator = new Pulse.Actions.ActionActivator(root.Game);

			// "magic" starts moving, icons are swapped 250 ms later, and after another 250 ms the
			// node returns to "default" and the activator stops itself.
			_activator.Action = new SequenceAction(
				new FuncIntervalAction(() => magicNode.StateMachine.SendEvent(new ParamEvent<String>("move")), true),
				new EmptyIntervalAction(250),
				new FuncIntervalAction(() =>
				{
					ReelEngine.GameComponents.ReelsEngine reelEngine =
						_container.GetService<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine;
					Game102ReelsConfigProvider reelsConfigProvider =
						_container.GetService<IReelsConfigProvider>() as Game102ReelsConfigProvider;

					if (reelsConfigProvider != null)
					{
						reelsConfigProvider.UpdateConfig();
					}

					Game102ReelsConfigProvider slotconfigProvider =
						_container.GetService<ISlotGameConfigProvider>() as Game102ReelsConfigProvider;

					if (slotconfigProvider != null)
					{
						slotconfigProvider.UpdateConfig();
					}
					// Both configs are rebuilt before the engine receives the new reel geometry.
					reelEngine.UpdateReelsConfig(reelsConfigProvider.ReelsConfig);

					// Entities are copied to a list before the loop changes their components.
					List<Entity> entities = reelEngine.EntityEngine.GetAllEntities().Array.ToList();

					foreach (Entity ent in entities)
					{
						// Only entities with drawable, reel and line indices are handled as reel
						// icons.
						if (ent.HasComponent<int>(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) && ent.HasComponent<int>(reelEngine.EntityEngine.GetComponentIndex("ReelIndex")) && ent.HasComponent<int>(reelEngine.EntityEngine.GetComponentIndex("LineIndex")))
						{
							int drawId = ent.Get<int>(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
							int reelIndex = ent.Get<int>(reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
							int lineIndex = ent.Get<int>(reelEngine.EntityEngine.GetComponentIndex("LineIndex"));

							var offset = reelEngine.InternalConfig.ReelsOffset[reelIndex];
							// Position comes from the reel and line grid: reel 2 with symbol width
							// 100 and offset X 0 gives X = ceil(200) = 200.
							ent.AddComponent("Position", new Vector2D((float)Math.Ceiling(reelIndex * reelEngine.InternalConfig.SymbolSize.X + offset.X), lineIndex * reelEngine.InternalConfig.SymbolSize.Y + offset.Y));

							// On the final free spin, ids above 20 shift back by the group step;
							// otherwise every id is brought to its base id (id % 20) and shifted
							// forward. For "free5", id 2 becomes 42 and back again.
							if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event=="finished")
							{
								if (drawId > 20) {
									ent.Set(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawId - _iconsStep );
								}
							}
							else
							{
								// Under free4, id 74 becomes 74 % 20 + 20 = 34; outside free spins
								// the step is 0, so 42 becomes 2.
								ent.Set(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawId % 20 + _iconsStep);
							}

							// The updated entity replaces the cached animation entity at the same
							// reel and line.
							reelEngine.EntityCacheHolder.ReplaceAnimationEntity(reelIndex, lineIndex, ent);
						}
							
					}

				}, true),
				new EmptyIntervalAction(250),
				new FuncIntervalAction(() =>
				{
					magicNode.StateMachine.SendEvent(new ParamEvent<String>("default"));
					_activator.Stop();
				}, true)
				);


			_activator.Start();
		}
	}
}
