/*
 * Adds a credit-collect feature and a free-spin intro to a slot game by hooking into game state
 * machine states and reel engine events. When the request wait ends, the credit values of
 * "SymbolPrice" groups on "Activated" positions are taken out of the response totals. On entering
 * ShortWinLines, CollectCreditWin adds the same sum back while it flies a feature scene from each
 * credited icon to the footer's total-win holder, so the shown win grows with each landing. Reel
 * stop events drive arrow markers on activated positions, and the shared immediate-stop flag
 * silences them during a forced stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Pulse;
using Pulse.Scene;
using Pulse.Content;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game146
{
	public class Game146WinCollectComponent
	{
		private ServiceContainer _container;
		private GameStateMachine<ISpinResponse> _gameStateMachine;

		private readonly Node _gameNode;
		private readonly Node _bonusPanel;
		private readonly Node _scene;

		private Random _rand = new Random();

		/// <summary>
		/// True between entering and leaving the ImmediatelyStop state; the ReelStoped handler
		/// checks it so no arrow is shown or hidden during a forced stop.
		/// </summary>
		private bool _isImmideatlyStopped = false;

		protected readonly ReelEngine.GameComponents.MultiSceneReelsEngineV2 _reelEngine;
		protected ITotalWinController _totalWinController;
		protected Machines.Slots.Common.SlotSession _slotSession;

		private IGameResourcesProvider _gameResourceProvider;
		private IMultiSceneIconResourceProvider _iconResourceProvider;

		protected readonly ReelEngine.GameComponents.IReelSoundModel _reelsSoundModel;

		/// <summary>
		/// Resolved from the container on first read and then cached, so the provider is queried
		/// only once.
		/// </summary>
		protected ITotalWinController TotalWinController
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
		/// Resolves services, attaches the bonus panel and feature scene to the game node, and
		/// registers the hooks. Everything later runs from these handlers, so the container must
		/// already hold the engine, the state machine and the resource providers.
		/// </summary>
		public Game146WinCollectComponent(ServiceContainer container, IHierarchicContentManager cm)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
			// The engine is cast with as; the reel event handlers below subscribe on it as a
			// MultiSceneReelsEngineV2.
			_reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.MultiSceneReelsEngineV2;
			_gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
			_slotSession = container.GetService<Machines.Slots.Common.SlotSession>();

			_iconResourceProvider = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as IMultiSceneIconResourceProvider;
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

			// The bonus panel holds the "modes" banner and the prize and icon text nodes that
			// ShowAnimation writes.
			_bonusPanel = cm.Load<Node>("scene.scene");
			_gameNode.FindById("activators_prizes").AddChild(_bonusPanel);

			// The state's existing enter action runs first and the feature action is appended. The
			// call sits in a lambda, so it runs only when LazyAction invokes it and reads the
			// response current at that time.
			_gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
				_gameStateMachine.ShortWinLines.EnterAction,
				new ReelEngine.Actions.Infra.LazyAction(() => CollectCreditWin())
				);

			// Entering free spins and recovering them both get the mode animation; ShowAnimation
			// returns an empty action unless the free-spin event is "started".
			_gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
				_gameStateMachine.FreeSpins.EnterAction,
				new ReelEngine.Actions.Infra.LazyAction(() => ShowAnimation())
				);

			_gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
				_gameStateMachine.FreeSpinsRecovery.EnterAction,
				new ReelEngine.Actions.Infra.LazyAction(() => ShowAnimation())
				);

			var contentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
			// The feature scene is the flying marker used by both collect methods; the maximum
			// draw order keeps it above the reels and panels while it moves.
			_scene = contentManagerProvider.LoadNodeFromContentManagerByAspect(contentManagerProvider.GetSlotContentManager(), "feature.scene");
			_scene.DrawOrder = int.MaxValue;
			_gameNode.AddChild(_scene);

			// Credit groups count only when their first position is also in the Activated group.
			// Their sum is removed from the totals so the counter can rise as each credit lands,
			// and CollectCreditWin applies the same filter and adds the sum back. Example: credits
			// of 2 and 3 on activated positions lower a TotalWin of 10 to 5.
			_gameStateMachine.WaitRequest.Exited += () =>
			{
				if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
					!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice") ||
					!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activated")) return;

				var activatorGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Activated");

				List<SpecialSymbolGroup> creditGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
					.Where(g => g.Type == "SymbolPrice" && activatorGroups.Positions.Contains(g.Positions.FirstOrDefault()))
					.ToList();

				double shortWin = 0;

				foreach (var creditGroup in creditGroups)
				{
					shortWin += creditGroup.TotalJackPotWin.Value;
				}

				_gameStateMachine.CurrentResponse.TotalWin -= shortWin;

				// Inside a running free-spin round the round total is lowered too; on the spin
				// that starts a round only the spin total is.
				if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
				{
					var info = _gameStateMachine.CurrentResponse.FreeSpinsInfo;
					info.TotalWin = info.TotalWin - shortWin;
				}
			};

			_gameStateMachine.ImmediatelyStop.Entered += () =>
			{
				_isImmideatlyStopped = true;
			};

			_gameStateMachine.ImmediatelyStop.Exited += () =>
			{
				_isImmideatlyStopped = false;
			};

			// For each reel as it stops, arrows on the previous reel's activated positions are
			// hidden, and arrows on this reel's activated positions start animating with the
			// arrows sound. Each marker therefore plays from its own reel's stop until the next
			// reel stops. Reel 0 never animates an arrow, and reel 4 never starts one.
			_reelEngine.ReelStoped += (reel) =>
			{
				if (_isImmideatlyStopped) return;

				SpecialSymbolGroup activatorGroups = (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
					_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activated")) ?
					_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Activated") :
					null;

				if (activatorGroups != null && reel != 0)
				{
					for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
					{
						var position = _reelEngine.GetPosition(reel - 1, i);

						if (activatorGroups.Positions.Contains(position))
						{
							_gameNode.FindById($"arrow_{position}").StateMachine.SwitchToState("hide");
						}
					}
				}

				if (activatorGroups != null && reel != 4)
				{
					for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
					{
						var position = _reelEngine.GetPosition(reel, i);

						if (activatorGroups.Positions.Contains(position) && reel != 0)
						{
							// Stopping before playing restarts the sound when several arrows fire
							// on the same reel.
							_reelsSoundModel.GetSoundInstance("arrows").Stop();
							_reelsSoundModel.GetSoundInstance("arrows").Play();

							_gameNode.FindById($"arrow_{position}").StateMachine.SwitchToState("anim");
						}						
					}
				}
			};

			// After the whole slot stops, arrows on every reel but the last are hidden with the
			// same previous-reel lookup. This clears any marker the per-reel handler left in the
			// anim state.
			_reelEngine.SlotStoped += () =>
			{
				SpecialSymbolGroup activatorGroups = (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
					_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activated")) ?
					_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Activated") :
					null;

				for (var reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
				{
					if (activatorGroups != null && reelIndex != 0)
					{
						for (var lineIndex = 0; lineIndex < _reelEngine.ReelConfig.LineCount; lineIndex++)
						{
							var position = _reelEngine.GetPosition(reelIndex - 1, lineIndex);

							if (activatorGroups.Positions.Contains(position))
							{
								_gameNode.FindById($"arrow_{position}").StateMachine.SwitchToState("hide");
							}
						}
					}
				}
			};
		}

		/// <summary>
		/// Builds the free-spin intro: pick a banner state from the round name, switch to it,
		/// restyle reel icons after 100 ms, wait for the banner's enter action and return to
		/// default. "Free0" maps to fg_0, "Free1" to fg_1, and any other name to fg_2.
		/// </summary>
		private AbstractAction ShowAnimation()
		{
			// Only the spin that starts a round gets the intro. Any other spin returns an empty
			// action, as does a recovery of a round already under way.
			if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				return new EmptyIntervalAction();
			}

			var anim = new List<AbstractAction>();
			string state;
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free0")
				state = "fg_0";
			else if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free1")
				state = "fg_1";
			else
				state = "fg_2";

			anim.Add(new FuncIntervalAction(() =>
			{
				_bonusPanel.FindById("modes").StateMachine.SwitchToState(state);
			}));

			anim.Add(new EmptyIntervalAction(100));

			// For Free1 and Free2, first-reel icons get DrawableIndex 13. Free1 also labels the
			// prizes with the total bet and turns icons on the other reels into valued icons.
			anim.Add(new FuncIntervalAction(() =>
			{
				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free2")
				{
					for (var lineIndex = 0; lineIndex < _reelEngine.ReelConfig.LineCount; lineIndex++)
					{
						var freespinIcon = _reelEngine.GetReelStopedEntities(0, lineIndex, true).FirstOrDefault();
						freespinIcon.AddComponent("DrawableIndex", 13);
					}
				}
				else if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free1")
				{
					for (var lineIndex = 0; lineIndex < _reelEngine.ReelConfig.LineCount; lineIndex++)
					{
						var freespinIcon = _reelEngine.GetReelStopedEntities(0, lineIndex, true).FirstOrDefault();
						freespinIcon.AddComponent("DrawableIndex", 13);
					}

					var freespinsTexts = _bonusPanel.FindAllById<BitmapTextNode>("prize_txt");
					foreach (var freespinText in freespinsTexts)
					{
						freespinText.Text = NumberFormatter.FormatLongCoins1K(_slotSession.TotalBet, false);
					}

					for (var reelIndex = 1; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
					{
						// Rows run from -1 to LineCount, covering one row above and one row below
						// the visible window.
						for (var lineIndex = -1; lineIndex < _reelEngine.ReelConfig.LineCount + 1; lineIndex++)
						{
							var icon = _reelEngine.GetReelStopedEntities(reelIndex, lineIndex, true).FirstOrDefault();

							// Only entities that already have a DrawableIndex are replaced. Icons
							// without LoadSingleScene are marked to unload and reload their scene;
							// otherwise their current icon node goes back to the provider before a
							// new one is assigned.
							if (icon.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
							{
								if (!icon.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
								{
									icon.AddComponent("UnloadSingleScene", true);
									icon.AddComponent("LoadSingleScene", true);
								}
								else
									_iconResourceProvider.ReturnIcon(new List<Node> { icon.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")) });

								var position = _reelEngine.GetPosition(reelIndex, lineIndex);
								// Random.Next excludes its upper bound, so the value is 1 to 4
								// times the total bet; with a bet of 50 it is 50, 100, 150 or 200.
								double value = _rand.Next(1, 5) * _slotSession.TotalBet;

								// Row -1 maps to panel label "5"; every other row, LineCount
								// included, uses its own index.
								string rowIndex = lineIndex == -1 ? "5" :	lineIndex.ToString();

								(_bonusPanel.FindById($"reel_{reelIndex}_{rowIndex}").FindById<BitmapTextNode>("icon_txt")).Text =
									NumberFormatter.FormatLongCoins1K(value, false);

								var iconValue = new MultiSceneIconValueDescription("icon_txt", value, position, null);
								icon.AddComponent("IconValue", iconValue);

								// The icon becomes icon 14 with its value attached, and NeedUpdate
								// is set so the engine picks up the changed components.
								Node freeSpinsIcon = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", 14)).FirstOrDefault();

								icon.AddComponent("IconNode", freeSpinsIcon);
								icon.AddComponent("DrawableIndex", 14);
								icon.AddComponent("NeedUpdate", true);
							}
						}
					}
				}
			}));

			// The wait equals the duration of the chosen banner state's enter action, read while
			// the sequence is built. That enter action must therefore be an interval action.
			anim.Add(new EmptyIntervalAction((_bonusPanel.FindById("modes").StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction).Duration));

			anim.Add(new FuncIntervalAction(() =>
			{
				_bonusPanel.FindById("modes").StateMachine.SwitchToState("default");
			}));

			return new SequenceAction(anim);
		}

		/// <summary>
		/// Flies the feature scene from the icon at iconPosition to the total-win holder in 400 ms,
		/// then raises the shown win by newWin. Unlike CollectCreditWin, it leaves the response
		/// totals unchanged and adds newWin to them only for display.
		/// </summary>
		public AbstractAction CollectScatterWin(int iconPosition, double newWin)
		{
			var footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
			var totalWinHolder = footer.FindById("TotalWinHolder");
			var slotNode = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;

			var actions = new List<AbstractAction>();

			var entity = _reelEngine.GetReelStopedEntities(iconPosition, true).FirstOrDefault();

			actions.Add(new FuncIntervalAction(() => { _scene.StateMachine.SwitchToState("anim"); }));

			// The screen point is the entity position plus half a symbol, which gives its centre,
			// offset by the anim icon holder, then scaled and shifted by the slot node's first
			// child. Example: an entity at (100, 200), 150x150 symbols, a holder at (0, 0), scale
			// 0.5 and offset (40, 0) give (127.5, 137.5).
			var pos = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) +
				new Vector2D(_reelEngine.ReelConfig.SymbolSize.X / 2, _reelEngine.ReelConfig.SymbolSize.Y / 2) +
				_gameResourceProvider.AnimIconsHolder.TransformModel.Position;

			pos = new Vector2D(pos.X * slotNode.Children[0].TransformModel.Scale.X,
				pos.Y * slotNode.Children[0].TransformModel.Scale.Y) +
				_gameResourceProvider.SlotNode.Children[0].TransformModel.Position;

			_scene.TransformModel.Position = pos;

			// The holder's world position is the end point; the ValueChange handler moves the
			// scene to each interpolated point.
			var bonusBankWorldPos = totalWinHolder.GetWorldPosition();

			var moveToBankAction = new InterpolateIntervalAction<Vector2D>
			{
				Duration = 400,
				StartValue = pos,
				EndValue = new Vector2D(bonusBankWorldPos.X, bonusBankWorldPos.Y),
				InterpolateFunction = Vector2D.LinearInterpolation
			};
			moveToBankAction.ValueChange += (Vector2D currentPos) =>
			{
				_scene.TransformModel.Position = currentPos;
			};

			actions.Add(moveToBankAction);

			// The scene goes back to default before the win is added. The round total is used
			// inside a running free-spin round, and the spin total otherwise.
			actions.Add(new FuncIntervalAction(() => { _scene.StateMachine.SwitchToState("default"); 
														if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
														{
															TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value + newWin, newWin, 350);
														}
														else
														{
															TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin + newWin, newWin, 350);
														}
													}));

			return new SequenceAction(actions);
		}

		/// <summary>
		/// Builds the collect sequence for ShortWinLines. Credit groups on activated positions are
		/// sorted top row first and left to right within a row, then played one after another. The
		/// summed credit goes back into the response totals at build time, so each AddCurrentWin
		/// call already gets the final total while twin counts up.
		/// </summary>
		private AbstractAction CollectCreditWin()
		{
			// With no Activated group there is nothing to collect, so an empty action is returned.
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activated"))
				return new EmptyIntervalAction();

			var activatorGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Activated");

			List<SpecialSymbolGroup> creditGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
				.Where(g => g.Type == "SymbolPrice" && activatorGroups.Positions.Contains(g.Positions.FirstOrDefault())).ToList();

			var actions = new List<AbstractAction>();

			var footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
			var totalWinHolder = footer.FindById("TotalWinHolder");
			var slotNode = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;

			double shortWin = 0;
			double twin = 0;

			// Positions are row-major: column = position % ReelCount and row = position /
			// ReelCount. With five reels, position 3 (row 0, column 3) sorts before position 7
			// (row 1, column 2).
			creditGroups.Sort((x, y) =>
			{
				int xx = (int)(x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
				int xy = (int)(x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
				int yx = (int)(y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
				int yy = (int)(y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

				if (xy > yy)
				{
					return 1;
				}
				else if (xy < yy)
				{
					return -1;
				}
				else if (xy == yy)
				{
					if (xx > yx)
					{
						return 1;
					}
					else if (xx < yx)
					{
						return -1;
					}
					else
					{
						return 0;
					}
				}

				return 0;
			});

			List<AbstractAction> animActions = new List<AbstractAction>();

			foreach (var creditGroup in creditGroups)
			{
				List<AbstractAction> innerActivatorActions = new List<AbstractAction>();
				List<AbstractAction> innerActions = new List<AbstractAction>();

				// The empty action gives the parallel activator branch a body when no activator
				// animation is added.
				innerActivatorActions.Add(new EmptyIntervalAction());

				int position = creditGroup.Positions.FirstOrDefault().Value;
				var entity = _reelEngine.GetReelStopedEntities(position, true).FirstOrDefault();

				int x = (int)(position % _reelEngine.ReelConfig.ReelCount);
				int y = (int)(position / _reelEngine.ReelConfig.ReelCount);

				// A credit on the second reel also animates the reel-0 icon in its row. The credit
				// waits half of that animation before its own starts, while the activator branch
				// runs in parallel.
				if (x == 1)
				{
					var activatorEntity = _reelEngine.GetReelStopedEntities(0, y, true).FirstOrDefault();

					innerActivatorActions.Add(new FuncIntervalAction(() => { _reelEngine.StartAnimation(activatorEntity, "win"); }));
					innerActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "win") / 2));
				}

				innerActions.Add(new FuncIntervalAction(() => { _scene.StateMachine.SwitchToState("anim");
																_reelEngine.StartAnimation(entity, "win");
															}));

				// Same centre-to-screen conversion as in CollectScatterWin.
				var pos = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) +
					new Vector2D(_reelEngine.ReelConfig.SymbolSize.X / 2, _reelEngine.ReelConfig.SymbolSize.Y / 2) +
					_gameResourceProvider.AnimIconsHolder.TransformModel.Position;

				pos = new Vector2D(pos.X * slotNode.Children[0].TransformModel.Scale.X,
					pos.Y * slotNode.Children[0].TransformModel.Scale.Y) +
					_gameResourceProvider.SlotNode.Children[0].TransformModel.Position;

				_scene.TransformModel.Position = pos;

				var bonusBankWorldPos = totalWinHolder.GetWorldPosition();

				var moveToBankAction = new InterpolateIntervalAction<Vector2D>
				{
					Duration = 400,
					StartValue = pos,
					EndValue = new Vector2D(bonusBankWorldPos.X, bonusBankWorldPos.Y),
					InterpolateFunction = Vector2D.LinearInterpolation
				};
				moveToBankAction.ValueChange += (Vector2D currentPos) =>
				{
					_scene.TransformModel.Position = currentPos;
				};

				innerActions.Add(moveToBankAction);

				// shortWin is summed now for the response update, while twin grows only as each
				// landing runs. Example: credits of 2 then 3 call AddCurrentWin with twin 2, then
				// 5.
				shortWin += creditGroup.TotalJackPotWin.Value;
				innerActions.Add(new FuncIntervalAction(() => {
																twin += creditGroup.TotalJackPotWin.Value;
																_scene.StateMachine.SwitchToState("default");
																if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
																{
																	TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, twin, 350);
																}
																else
																{
																	TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, twin, 350);
																}
															}));

				innerActions.Add(new FuncIntervalAction(() => { _reelEngine.StopAnimation(entity, "win"); }));

				animActions.Add(new ParallelAction(new SequenceAction(innerActions), new SequenceAction(innerActivatorActions)));
			}

			// Adds back exactly what the WaitRequest handler removed, since both use the same
			// filter.
			_gameStateMachine.CurrentResponse.TotalWin += shortWin;

			if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				var info = _gameStateMachine.CurrentResponse.FreeSpinsInfo;
				info.TotalWin = info.TotalWin + shortWin;
			}

			actions.Add(new SequenceAction(animActions));

			actions.Add(new FuncIntervalAction(() => 
			{
				// Stops the win animation on reel 0, rows 0 to 3, where activators were started
				// for second-reel credits.
				for (int i = 0; i < 4; i++)
				{
					var capitanSymbol = _reelEngine.GetReelStopedEntities(0, i, true).FirstOrDefault();
					_reelEngine.StopAnimation(capitanSymbol, "win");
				}
			}));

			// The 350 ms pause equals the counting time given to AddCurrentWin, and the final
			// total then shows over 600 ms. The closing 700 ms wait covers that before the
			// sequence ends.
			actions.Add(new EmptyIntervalAction(350));

			actions.Add(new FuncIntervalAction(() => 
			{
				if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
				{
					TotalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, 600);
				}
				else
				{
					TotalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.TotalWin, 600);
				}
			}));

			actions.Add(new EmptyIntervalAction(700));

			return new SequenceAction(actions);
		}
	}
}
