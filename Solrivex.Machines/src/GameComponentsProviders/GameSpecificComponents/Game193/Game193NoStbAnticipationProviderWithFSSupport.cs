/*
 * Builds the game's anticipation sequence for each stopping reel and decides whether a win is
 * still reachable. AnticipationAction first records in the shared _symbols map (symbol key to list
 * of reels) each reel where a still-winnable symbol actually landed. It then builds per-symbol
 * parallel animations. On reels 4 or 5 these load and attach anticipator scenes, accelerate later
 * reels and play sound; elsewhere they only stop sounds and remove scenes. The result waits for
 * the reel to turn or stop before anything else runs. IsWinPossible drives every branch and is
 * false unless reel 0 shows a scatter; _acceleratedReels remembers reels already sped up so later
 * calls skip them.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.GameConfig;
using System;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using ReelEngine;
using ReelEngine.Actions;
using Debug = System.Diagnostics.Debug;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game193
{
	/// <summary>
	/// Game 193 variant of the anticipation provider, overriding only how the per-reel action is
	/// built and how win possibility is judged.
	/// </summary>
	internal class Game193NoStbAnticipationProviderWithFSSupport : NoStbAnticipationProviderWithFSSupport
	{
		public Game193NoStbAnticipationProviderWithFSSupport(ServiceContainer container,
			IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound,
			bool stopSpinSound = true, 
			bool skipAcceleration = false, Dictionary<int, int> iconMap = null, params string[] noAccelerateMarkers)
			:base(container,anticipationContentManager,stopPreviousAnticipationSound,stopSpinSound,skipAcceleration,iconMap,noAccelerateMarkers)
		{

		}
		/// <summary>
		/// Returns a single action for the given reel: either the full wait-then-animate sequence,
		/// or, when no symbol can still win or display is unavailable, an action that only stops
		/// every anticipator sound.
		/// </summary>
		public override AbstractAction AnticipationAction(int reel)
		{
			IAnticipationConfig anticipationConfig = GetAnticipationConfig();

			if (_symbols.Any(s => IsWinPossible(s.Key, reel)) &&
				IsAvailableForDisplay())
			{
				var activeSymbol =
					_symbols.Where(arg => IsWinPossible(arg.Key, reel)).ToList();
				
				foreach (var symbol in activeSymbol)
				{
					// The landing check uses the raw key, but the reel is stored under the mapped
					// key, so symbols mapped together share one reel list; the Contains check
					// keeps each reel recorded once.
					if (this._gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbol.Key))
					{
					var currentSymbolReels = this._symbols[this.GetMappedKey(symbol.Key)];
					if (!currentSymbolReels.Contains(reel))
					{
						currentSymbolReels.Add(reel);
					}
					}
				}
				Dictionary<int, AbstractAction> symbols = new Dictionary<int, AbstractAction>();
				// Seeded with a zero-length action so the stop group holds at least one member
				// even when no symbol adds a sound stop.
				List<AbstractAction> stopActions = new List<AbstractAction>() { new EmptyIntervalAction(0) };
				List<AbstractAction> accelerateReelsActions = new List<AbstractAction>();
				List<AbstractAction> waitActions = new List<AbstractAction>();
				var fadeProvider = Container.GetService<IFadeReelsProvider>();

				for (int k = 0; k < _symbols.Count; k++)
				{
					// The loop variable is declared inside the body, so each closure built below
					// captures this iteration's symbol rather than the last one.
					var symbol = _symbols.ElementAt(k);
					List<AbstractAction> animationActions = new List<AbstractAction>();
					// Full anticipation applies only to reels 4 and 5, and only for a symbol that
					// has landed somewhere and can still win from the next reel.
					if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1) && (reel == 4 || reel == 5))
					{
						
						// Every later reel that passes all checks is accelerated once; adding it
						// to _acceleratedReels stops both this loop and later calls from
						// accelerating it again.
						for (var i = reel + 1; i < this._reelsEngine.ReelConfig.ReelCount; i++)
						{
							if (!_skipAcceleration &&
								symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key)
								&& !_acceleratedReels.Contains(i)
								&& anticipationConfig.AnticipationReels[Array.IndexOf(anticipationConfig.AnticipationIcons, symbol.Key)].Contains(i)
								&&
								!SkipAnticipationOnReels.Contains(reel))
							{
								accelerateReelsActions.Add(AccelerateAction(i));
								_acceleratedReels.Add(i);
							}
						}

						// Only a reel with a successor can show anticipation on the next reel; the
						// last reel falls to the wait-and-remove branch.
						if (reel < this._reelsEngine.ReelConfig.ReelCount - 1)
						{
							if (symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key)
								&& anticipationConfig
									.AnticipationReels[
										Array.IndexOf(anticipationConfig.AnticipationIcons, symbol.Key)]
									.Contains(reel + 1)
								&&
								!SkipAnticipationOnReels.Contains(reel))
							{
								// Animations start only once this reel has changed direction or
								// stopped, because the returned sequence runs this wait group
								// first.
								waitActions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

								// загружаем предварительно обработанный файл
								var anticipationScene = _slotContentManager.Load<Node>($"anticipator_{GetMappedKey(symbol.Key)}.scene");

								// пытаемся также загружать и фоновую анимацию если таковая имеется для данного символа
								var anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{GetMappedKey(symbol.Key)}.scene");
								
								// The scene stays hidden and inactive until its trigger action
								// runs, and is drawn above everything else once shown.
								anticipationScene.Active = anticipationScene.Visible = false;
								anticipationScene.DrawOrder = Int32.MaxValue;

								if (anticipationBgScene is object)
								{
									anticipationBgScene.Active = anticipationBgScene.Visible = false;
									anticipationBgScene.DrawOrder = Int32.MaxValue;
								}

								// Clears any scene already shown for this symbol and reel before
								// the new one is attached.
								animationActions.Add(new FuncIntervalAction(() =>
								{
									RemoveCurrentScene(symbol.Key, reel);
								}));

								// Slot ids combine the mapped key and the next reel, for example
								// mapped key 7 on reel 4 gives "anticipation_7_5".
								var childSlot = this._gameResourceProvider.SlotNode
									.FindById<Node>($"anticipation_{GetMappedKey(symbol.Key)}_{reel + 1}");

								var childSlotOther = this._gameResourceProvider.SlotNode
									.FindById<Node>($"anticipation_bg_{GetMappedKey(symbol.Key)}_{reel + 1}");

								if (childSlot is object && anticipationScene is object)
								{
									childSlot.AddChild(anticipationScene);
								}

								// Sends "anim" only when the scene's state machine defines that
								// state, then shows the scene either way.
								animationActions.Add(new SequenceAction(
									new FuncIntervalAction(() =>
									{
										
										if (anticipationScene is object && anticipationScene.StateMachine is object &&
											anticipationScene.StateMachine.FindStateById("anim") is object)
										{
											anticipationScene.StateMachine.SendEvent(
											new Pulse.Events.ParamEvent<string>("anim"));
										}
										anticipationScene.Active = anticipationScene.Visible = true;
									}))
								);


								if (anticipationBgScene is object && childSlotOther is object)
								{
									childSlotOther.AddChild(anticipationBgScene);

									animationActions.Add(new SequenceAction(
										new FuncIntervalAction(() =>
										{
											if (anticipationBgScene.StateMachine is object &&
												anticipationBgScene.StateMachine.FindStateById("anim") is object)
											{
												anticipationBgScene.StateMachine.SendEvent(
												new Pulse.Events.ParamEvent<string>("anim"));
											}
											anticipationBgScene.Active = anticipationBgScene.Visible = true;
									})));
								}

								// With acceleration skipped, a zero-length action takes its place
								// so the animation list keeps the same shape.
								var accelerateAction = _skipAcceleration?(AbstractAction)new EmptyIntervalAction(0):AccelerateAction(reel + 1);
								
								animationActions.Add(new SequenceAction(accelerateAction));

								animationActions.Add(new SequenceAction(AnticipationSoundAction(symbol.Key, 0)));
							}
							else
							{
								// When the next reel is not an anticipation reel for this symbol,
								// every anticipator sound is stopped, not just this symbol's.
								animationActions.Add(new FuncIntervalAction(() =>
								{
									foreach (var v in _symbols)
									{
										_reelSoundModel.AnticipatorSound(v.Key, 0).Stop();
									}
								}));

								animationActions.Add(new FuncIntervalAction(() =>
								{
									RemoveCurrentScene(symbol.Key, reel);
								}));
							}
						}
						else
						{
							// On the last reel there is no next reel to anticipate, so only the
							// wait and scene removal are queued.
							if (symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key))
							{
								waitActions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

								animationActions.Add(new FuncIntervalAction(() =>
								{
									RemoveCurrentScene(symbol.Key, reel);
								}));
							}
						}

						if (symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key) &&
						    anticipationConfig
						        .AnticipationReels[
						            Array.IndexOf(anticipationConfig.AnticipationIcons, symbol.Key)]
						        .Contains(reel + 1)
						    &&
						    !SkipAnticipationOnReels.Contains(reel))
						{
							// The anticipation is held for a configured time, longer or shorter
							// depending on whether the symbol landed on this reel.
							animationActions.Add(new EmptyIntervalAction(
								symbol.Value.Contains(reel)
									? anticipationConfig.ContinueDurationAnticipating
									: anticipationConfig.ContinueDurationNotAnticipating));
						}

						symbols.Add(symbol.Key, new ParallelAction(animationActions));
					}
					else
					{
						// For reels other than 4 and 5, or when the next reel cannot win, a
						// still-winnable symbol adds a wait, and this symbol's sound is always
						// queued to stop.
						if (IsWinPossible(symbol.Key, reel) && symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key))
						{
							waitActions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
							animationActions.Add(new FuncIntervalAction(() =>
							{
								RemoveCurrentScene(symbol.Key, reel);
							}));
						}
						stopActions.Add(new FuncIntervalAction(() =>
						{
							_reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
						}));
					}
				}

				// Prefers the animation of a symbol that landed on this reel; otherwise the first
				// built animation, or a zero-length action when none was built.
				foreach (var symbol in _symbols)
				{
					if (symbol.Value.Contains(reel) && symbols.ContainsKey(symbol.Key))
						return new SequenceAction(new ParallelAction(waitActions),
							new ParallelAction(
								RemoveAnticipations(reel + 1),
								symbols[symbol.Key],
								new ParallelAction(stopActions)));
				}

				return new SequenceAction(
						new ParallelAction(waitActions),
						new ParallelAction(
							RemoveAnticipations(reel + 1),
							new ParallelAction(stopActions),
							symbols.Any() ? symbols.FirstOrDefault().Value : new EmptyIntervalAction(0)
						)
					);

			}

			return new FuncIntervalAction(() =>
			{

				foreach (var v in _symbols)
				{
					_reelSoundModel.AnticipatorSound(v.Key, 0).Stop();
				}
			});

		}

		/// <summary>
		/// Example: with min 3 icons, anticipation reels {1,2,3,4,5}, reel 4 and one reel already
		/// recorded, four minus… rather: reels at or after 4 number 2, and 3 - 1 = 2 &lt;= 2, so a
		/// win is still possible; with no symbols recorded yet, the count alone must reach the
		/// minimum.
		/// </summary>
		protected override bool IsWinPossible(int symbolId, int reel)
		{
            // No scatter on the first reel rules out every win, whatever the symbol.
            if (!_gameStateMachine.CurrentResponse.ViewReels[0].Any(i => Game193Constants.ScatterIds.Contains(i)))
                return false;
                IAnticipationConfig anticipationConfig = GetAnticipationConfig();
			var reelCountIncludingSymbol = anticipationConfig.AnticipationReels[anticipationConfig.AnticipationIcons.ToList().IndexOf(GetMappedKey(symbolId))].Count(r => r>=reel);
			return  (!_symbols.Any() &&  reelCountIncludingSymbol >= anticipationConfig.MinIconsForWinForIcon(GetMappedKey(symbolId))) || 
					_symbols.Any()&&anticipationConfig.MinIconsForWinForIcon(GetMappedKey(symbolId))-_symbols[GetMappedKey(symbolId)].Count<=reelCountIncludingSymbol;
		}
	}
}
