/*
 * Decides, as each reel stops, which anticipation effects to queue for the reels after it.
 * AnticipationAction first checks that a win is still reachable and that display is allowed. It
 * then records the stopping reel under symbol key 1 when the first two cells of a fixed line hold
 * anticipation icons, and builds actions that accelerate later reels, play sounds and attach
 * anticipator scenes to nodes named by symbol and reel. Most of these actions are gated on the
 * stopped reel having changed direction or stopped. The reel lists in _symbols and
 * _acceleratedReels are shared across calls, and RemoveCurrentScene and RemoveScene reset
 * _acceleratedReels.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.Actions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	/// <summary>
	///     Game93NextReelAnticipationAnimationProvider class.
	/// </summary>
	internal class Game93NextReelAnticipationAnimationProvider : AnticipationAnimationProvider
	{
		/// <summary>
		/// Each line lists three cell indexes, decoded as row * ReelCount + reel; if ReelCount is
		/// 4, index 5 gives reel 1, row 1. Only the first two cells of each line are checked.
		/// </summary>
		private List<List<int>> winLines = new List<List<int>>()
		{
			new List<int>(){0, 1, 2},
			new List<int>(){4, 5, 6},
			new List<int>(){8, 9, 10},
			new List<int>(){0, 5, 10},
			new List<int>(){8, 5, 2}
		};

		public Game93NextReelAnticipationAnimationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true)
			: base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
		{
		}

		protected override void InitSymbols()
		{
			// Key 1 is the only tracked symbol, and the later AnticipationReels lookups expect it
			// to appear in AnticipationIcons.
			_symbols.Add(1, new List<int>());
		}

		public override AbstractAction AnticipationAction(int reel)
		{
			ReelsEngine reelsEngine = (ReelsEngine) Container.GetService<ISlotGameEngineProvider>().GameEngine;
			// The lambda gives the same result for every entry, so this holds when _symbols has
			// any entry and IsWinPossibleOnReel(reel) is true.
			if (_symbols.Any(s => IsWinPossibleOnReel(reel)) && IsAvailableForDisplay())
			{
				// Lines are scanned only when the stopping reel's view column shows at least one
				// anticipation icon.
				if(_anticipationConfig.AnticipationIcons.Any(x => _gameStateMachine.CurrentResponse.ViewReels[reel].Contains(x)))
				{
					foreach (var line in winLines)
					{
						var index1 = line[0];
						var reelIndex0 = (int)(index1 % reelsEngine.ReelConfig.ReelCount);
						var lineIndex0 = (int)(index1 / reelsEngine.ReelConfig.ReelCount);
						var index2 = line[1];
						var reelIndex1 = (int)(index2 % reelsEngine.ReelConfig.ReelCount);
						var lineIndex1 = (int)(index2 / reelsEngine.ReelConfig.ReelCount);

						// A match adds the current reel even when neither checked cell is on that
						// reel.
						if (_anticipationConfig.AnticipationIcons.Any(x => _gameStateMachine.CurrentResponse.ViewReels[reelIndex0][lineIndex0] == x) &&
						    _anticipationConfig.AnticipationIcons.Any(x => _gameStateMachine.CurrentResponse.ViewReels[reelIndex1][lineIndex1] == x))
						{
							// Only distinct reels are kept, so Count is the number of reels
							// recorded for the symbol.
							if (!_symbols[1].Contains(reel))
							{
								_symbols[1].Add(reel);
							}
						}
					}
				}

				var result = new Dictionary<int, AbstractAction>();
				var actions = new List<AbstractAction>();
				var accelerationSounds = new List<AbstractAction>();
				for (int j = 0; j < _symbols.Count; j++)
				{
					var symbol = _symbols.ElementAt(j);
					var actionList = new List<AbstractAction>();
					// Only a symbol with at least one recorded reel gets actions, and only if a
					// win is still reachable from the next reel.
					if (symbol.Value.Count > 0 && IsWinPossible(reel+1))
					{
						for (int i = reel + 1; i < _reelsEngine.ReelConfig.ReelCount; i++)
						{
							// Each qualifying later reel is accelerated once; _acceleratedReels
							// blocks repeats until RemoveCurrentScene or RemoveScene replaces the
							// list.
							if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation
							    && !_acceleratedReels.Contains(i)
							    && _anticipationConfig.AnticipationReels[System.Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(i))
							{
								actions.Add(AccelerateAction(i));
								_acceleratedReels.Add(i);
							}
						}

						// For any reel but the last, the branch below attaches scenes to reel + 1.
						// The else branch only plays effects and clears the current scene.
						if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
						{
							var icon = _iconModel.GetStaticIcon(symbol.Key).FirstOrDefault();
							// The icon is reset to "default" and then sent "anim" only after the
							// stopped reel's gate condition holds.
							accelerationSounds.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel)||_reelsEngine.IsReelStoped(reel)),new FuncIntervalAction(() =>
							{
								icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
								icon.StateMachine.SendEvent(new ParamEvent<string>("anim"));
							}, true)));
							accelerationSounds.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel)||_reelsEngine.IsReelStoped(reel)),AccelerationSoundAction()));
							// Scenes are attached only when the next reel is an anticipation reel
							// for this symbol.
							if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation
							    && _anticipationConfig.AnticipationReels[System.Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel+1))
							{
								// For key 1 this loads "anticipator_1.scene". The background scene
								// on the next line may be null and is checked before use.
								var anticipationScene = _slotContentManager.Load<Node>($"anticipator_{symbol.Key}.scene");
								var anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{symbol.Key}.scene");
								// The scene starts hidden and drawn on top; the gated action below
								// makes it visible.
								anticipationScene.Active = anticipationScene.Visible = false;
								anticipationScene.DrawOrder = int.MaxValue;
								if(anticipationBgScene != null)
								{
									anticipationBgScene.Active = anticipationBgScene.Visible = false;
									anticipationBgScene.DrawOrder = int.MaxValue;
								}

								// Clears the scene on the reel that is stopping now. For example,
								// when reel 2 stops, anticipation_1_2 is emptied and the new scene
								// goes under anticipation_1_3.
								actionList.Add(new FuncIntervalAction(() =>
								{
									RemoveCurrentScene(symbol.Key, reel);
								}, true));
								var node = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbol.Key}_{reel + 1}");
								var nodeBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbol.Key}_{reel + 1}");
								// The scene is attached right away while it is still hidden, so it
								// sits in the tree even if the returned action never shows it.
								node.AddChild(anticipationScene);
								actionList.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel)||_reelsEngine.IsReelStoped(reel)),new FuncIntervalAction(() =>
								{
									// "anim" is sent only if the scene's state machine defines
									// that state.
									if (anticipationScene.StateMachine != null && anticipationScene.StateMachine.FindStateById("anim") != null)
									{
										anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
									}
									anticipationScene.Active = anticipationScene.Visible = true;
								}, true)));
								// The background is attached only when both the scene and its
								// target node exist.
								if (anticipationBgScene != null && nodeBg != null)
								{
									nodeBg.AddChild(anticipationBgScene);
									actionList.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel)||_reelsEngine.IsReelStoped(reel)),new FuncIntervalAction(() =>
									{
										if (anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null)
										{
											anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
										}
										anticipationBgScene.Active = anticipationBgScene.Visible = true;
									}, true)));
								}

								// With exactly the minimum count, acceleration of the next reel
								// waits for the gate; above it, acceleration starts at once. For
								// example, with a minimum of 1, one recorded reel is gated and two
								// are not.
								actionList.Add(symbol.Value.Count == _anticipationConfig.MinIconsForAnticipation ? new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel)||_reelsEngine.IsReelStoped(reel)), AccelerateAction(reel + 1)) : new SequenceAction(AccelerateAction(reel + 1)));
								actionList.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel)||_reelsEngine.IsReelStoped(reel)),AnticipationSoundAction(symbol.Key, 0)));
							}
							else
							{
								actionList.Add(new FuncIntervalAction(() =>
								{
									RemoveCurrentScene(symbol.Key, reel);
								}, true));
							}
						}
						else
						{
							var icon = _iconModel.GetStaticIcon(symbol.Key).FirstOrDefault();
							accelerationSounds.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel)||_reelsEngine.IsReelStoped(reel)),new FuncIntervalAction(() =>
							{
								icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
								icon.StateMachine.SendEvent(new ParamEvent<string>("anim"));
							}, true)));
							accelerationSounds.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel)||_reelsEngine.IsReelStoped(reel)),AccelerationSoundAction()));
							// On the last reel, the current scene is cleared only once the minimum
							// count is met.
							if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
							{
								actionList.Add(new FuncIntervalAction(() =>
								{
									RemoveCurrentScene(symbol.Key, reel);
								}, true));
							}
						}

						if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation
						    && _anticipationConfig.AnticipationReels[System.Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel+1))
						{
							// Adds a hold: ContinueDurationAnticipating if this reel was recorded,
							// otherwise ContinueDurationNotAnticipating.
							actionList.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
						}

						// The symbol's actions run in parallel and are stored under its key for
						// the selection below.
						result.Add(symbol.Key, new ParallelAction(actionList));
					}
				}

				// During free spins other than the "started" event, only the sounds and icon
				// animation are returned, so scenes attached above stay hidden.
				if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
				{
					foreach (var symbol in _symbols)
					{
						if (symbol.Value.Contains(reel) && result.ContainsKey(symbol.Key))
						{
							return new ParallelAction(accelerationSounds);
						}
					}

					// Gives a no-op action when this reel was not recorded for any symbol that has
					// actions.
					return new EmptyIntervalAction(0);
				}

				foreach (var symbol in _symbols)
				{
					if (symbol.Value.Contains(reel) && result.ContainsKey(symbol.Key))
					{
						// Clears anticipations from reel + 1 onward alongside the sounds and the
						// matching symbol's actions.
						return new ParallelAction(RemoveAnticipations(reel+1), new ParallelAction(accelerationSounds), result[symbol.Key]);
					}
				}

				// With no recorded match, the sounds are dropped and the first symbol's actions,
				// if any, are used.
				return new ParallelAction(RemoveAnticipations(reel + 1), result.Any() ? result.FirstOrDefault().Value : new EmptyIntervalAction(0));
			}

			// Outside the gate, every tracked symbol's anticipator sound at index 0 is stopped.
			return new FuncIntervalAction(() =>
			{
				foreach (var symbol in _symbols)
				{
					_reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop("default");
				}
			}, true);
		}

		protected override AbstractAction AccelerationSoundAction()
		{
			// Plays the reel acceleration sound with "default" and then "start".
			return new FuncIntervalAction(() =>
				{
					_reelSoundModel.ReelAccelerationSound.Play("default");
					_reelSoundModel.ReelAccelerationSound.Play("start");
				}, true);
		}

		public override void StopAccelerationSound()
		{
			foreach (var symbol in _symbols)
			{
				// Each pass stops the anticipator sound of key 1 at index 0, whatever the current
				// entry is.
				_reelSoundModel.AnticipatorSound(1, 0).Stop("default");
			}
		}

		/// <summary>
		/// Empties one reel's anticipation nodes for a symbol and resets the acceleration record so
		/// later reels can be accelerated again.
		/// </summary>
		protected void RemoveCurrentScene(int symbolId, int reel)
		{
			_acceleratedReels = new List<int>();
			// The foreground node is used without a null check; only the background node is
			// treated as optional.
			var node = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbolId}_{reel}");
			var nodeBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbolId}_{reel}");
			// Children are copied before removal so disposal walks a list that RemoveAllChildren
			// does not change.
			var children = new List<BaseNode>(node.Children);
			node.RemoveAllChildren();
			foreach (var child in children)
			{
				child.Dispose();
			}

			if (nodeBg != null)
			{
				var bgChildren = new List<BaseNode>(nodeBg.Children);
				nodeBg.RemoveAllChildren();
				foreach (var child in bgChildren)
				{
					child.Dispose();
				}
			}
		}

		/// <summary>
		/// Clears every reel from 0 to ReelCount - 1 for the symbol and resets its static icon to
		/// "default".
		/// </summary>
		protected override void RemoveScene(int symbolId)
		{
			_acceleratedReels = new List<int>();
			var icon = _iconModel.GetStaticIcon(symbolId).FirstOrDefault();
			icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
			for (int j = 0; j < _reelsEngine.ReelConfig.ReelCount; j++)
			{
				var node = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbolId}_{j}");
				var nodeBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbolId}_{j}");
				var children = new List<BaseNode>(node.Children);
				node.RemoveAllChildren();
				foreach (var child in children)
				{
					child.Dispose();
				}

				if (nodeBg != null)
				{
					var bgChildren = new List<BaseNode>(nodeBg.Children);
					nodeBg.RemoveAllChildren();
					foreach (var child in bgChildren)
					{
						child.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Counts the reels recorded across all symbols and compares that with the anticipation
		/// reels left at or after reel in the first configured list. For example, with
		/// MinIconsForWin 3, one recorded reel and reels {0..4} from reel 2, 3 - 1 = 2 &lt;= 3, so
		/// the result is true.
		/// </summary>
		protected bool IsWinPossible(int reel)
		{
			var count = 0;
			foreach (var symbol in _symbols.Values)
			{
				count += symbol.Count;
			}

			var availibleReelCount = _anticipationConfig.AnticipationReels[0].Count(r => r >= reel);
			// The first clause applies only when _symbols is empty; after InitSymbols the second
			// clause decides.
			return (!_symbols.Any() && availibleReelCount >= _anticipationConfig.MinIconsForWin)
			       || (_symbols.Any() && _anticipationConfig.MinIconsForWin - count <= availibleReelCount);
		}

		protected bool IsWinPossibleOnReel(int reel)
		{
			var count = 0;
			foreach (var symbol in _symbols.Values)
			{
				count += symbol.Count;
			}

			var availibleReelCount = _anticipationConfig.AnticipationReels[0].Count(r => r >= reel);
			// Uses the same count test, and also requires reel itself to be in the first
			// AnticipationReels list.
			return _anticipationConfig.AnticipationReels.FirstOrDefault().Contains(reel) && (
				       (!_symbols.Any() && availibleReelCount >= _anticipationConfig.MinIconsForWin)
				       || (_symbols.Any() && _anticipationConfig.MinIconsForWin - count <= availibleReelCount)
				   );
		}
	}
}
