/*
 * Builds the action that runs when a reel stops, showing anticipation scenes, acceleration and
 * sounds on the following reels for symbols that can still win. AnticipationAction records in
 * _symbols which reels showed each tracked symbol and uses IsWinPossible to check whether enough
 * anticipation reels remain. GetAnticipationConfig switches to the named free-spin config when a
 * free-spin round is past "started". _acceleratedReels persists across calls, so the acceleration
 * loop skips reels it already sped up. During such a round with a ModularSpinResponse, only the
 * wait for the stopped reel is returned.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
	using Pulse;
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using Pulse.Content;
	using Pulse.Events;
	using Pulse.Scene;
	using ReelEngine.Actions;
	using ReelEngine.GameConfig;
	using ReelEngine.NetAPI;

	internal class NoStbAnticipationProviderWithFSSupport : NoStbAnticipationProvider
	{
		/// <summary>
		/// Markers handed unchanged to every AccelerateReel call made by AccelerateAction.
		/// </summary>
		private string[] _noAccelerateMarkers;

        /// <summary>
        /// Indexes of the stopping reel for which acceleration, the next-reel scene and the
        /// extended duration are suppressed.
        /// </summary>
        public List<int> SkipAnticipationOnReels = new List<int>();

		public NoStbAnticipationProviderWithFSSupport(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true, bool skipAcceleration = false, Dictionary<int, int> iconMap = null, params string[] noAccelerateMarkers)
			: base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration, iconMap)
		{
			this._noAccelerateMarkers = noAccelerateMarkers;
		}

		/// <inheritdoc />
		public override AbstractAction AnticipationAction(int reel)
		{
			IAnticipationConfig currentConfig = this.GetAnticipationConfig();
			// Runs only if some tracked symbol can still win from this reel and display is
			// allowed; otherwise only the anticipator sounds are stopped.
			if (this._symbols.Any(s => this.IsWinPossible(s.Key, reel)) && this.IsAvailableForDisplay())
			{
				var winingSymbols = this._symbols.Where(arg => this.IsWinPossible(arg.Key, reel)).ToList();
				foreach (var symbol in winingSymbols)
				{
					// The reel is stored under the mapped key and only once, so repeated calls for
					// the same reel do not inflate the count.
					if (this._gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbol.Key) && !this._symbols[this.GetMappedKey(symbol.Key)].Contains(reel))
					{
						this._symbols[this.GetMappedKey(symbol.Key)].Add(reel);
					}
				}

				var nextReelActions = new Dictionary<int, AbstractAction>();
				// Starts with a zero-duration action, so the group is never empty even when no
				// symbol adds a sound stop.
				var commonActions = new List<AbstractAction> { new EmptyIntervalAction(0) };
				var winLineActions = new List<AbstractAction>();
				var accelerateActions = new List<AbstractAction>();
				var fadeReelProvider = this.Container.GetService<IFadeReelsProvider>();
				for (var i = 0; i < this._symbols.Count; i++)
				{
					var symbol = this._symbols.ElementAt(i);
					var nextReelAction = new List<AbstractAction>();

					// Example: a symbol seen on reels 0 and 1 with reel 1 stopping is handled here
					// only if it can still win from reel 2.
					if (symbol.Value.Count > 0 && this.IsWinPossible(symbol.Key, reel + 1))
					{
						// acceleration and anticipation for the next reel
						for (var nextReel = reel + 1; nextReel < this._reelsEngine.ReelConfig.ReelCount; nextReel++)
						{
							// acceleration on $nextReel not already accelerated
							if (!this._skipAcceleration
								&& symbol.Value.Count >= currentConfig.MinIconsForAnticipationForSymbol(symbol.Key)
								&& !this._acceleratedReels.Contains(nextReel)
								&& currentConfig.AnticipationReels[Array.IndexOf(currentConfig.AnticipationIcons, symbol.Key)].Contains(nextReel))
							{
								if (!SkipAnticipationOnReels.Contains(reel))
								{
									accelerateActions.Add(this.AccelerateAction(nextReel));
									this._acceleratedReels.Add(nextReel);
								}
							}
						}

						// stuff for the next reel
						if (reel < this._reelsEngine.ReelConfig.ReelCount - 1)
						{
							if (symbol.Value.Count >= currentConfig.MinIconsForAnticipationForSymbol(symbol.Key) && currentConfig.AnticipationReels[Array.IndexOf(currentConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1) && !SkipAnticipationOnReels.Contains(reel))
							{
								// Waits until the stopping reel reverses or stops before the
								// next-reel group starts.
								winLineActions.Add(new SequenceAction(new ConditionAction(() => this._reelsEngine.IsReelDirectionChanged(reel) || this._reelsEngine.IsReelStoped(reel))));

								var scene = this.GetAnticiptionScene(symbol.Key, reel);
								var sceneBg = this._slotContentManager.Load<Node>("anticipator_bg_" + this.GetMappedKey(symbol.Key) + ".scene");

								// Kept hidden until its start action runs, and drawn above
								// everything else.
								scene.Visible = scene.Active = false;
								scene.DrawOrder = int.MaxValue;

								if (sceneBg != null)
								{
									sceneBg.Visible = sceneBg.Active = false;
									sceneBg.DrawOrder = int.MaxValue;
								}

								// Members of nextReelAction run together inside a ParallelAction
								// at the end, so list order does not sequence them.
								nextReelAction.Add(new FuncIntervalAction(() => { this.RemoveCurrentScene(symbol.Key, reel); }));

								// Example: a symbol mapped to 5 with reel 2 stopping looks for
								// "anticipation_5_3".
								var reelNode = this._gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{this.GetMappedKey(symbol.Key)}_{reel + 1}");
								var reelNodeBg = this._gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{this.GetMappedKey(symbol.Key)}_{reel + 1}");

								if (reelNode != null && scene != null)
								{
									reelNode.AddChild(scene);
								}

								nextReelAction.Add(
									new SequenceAction(
										new FuncIntervalAction(() =>
										{
											// The "anim" event is sent only when the scene's state
											// machine defines that state.
											if (scene != null && scene.StateMachine != null && scene.StateMachine.FindStateById("anim") != null)
											{
												scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
											}

											scene.Active = scene.Visible = true;
										})));

								if (sceneBg != null && reelNodeBg != null)
								{
									reelNodeBg.AddChild(sceneBg);

									nextReelAction.Add(
										new SequenceAction(
											new FuncIntervalAction(() =>
											{
												if (sceneBg.StateMachine != null && sceneBg.StateMachine.FindStateById("anim") != null)
												{
													sceneBg.StateMachine.SendEvent(new ParamEvent<string>("anim"));
												}

												sceneBg.Active = sceneBg.Visible = true;
											})));
								}

								// With _skipAcceleration a zero-duration placeholder is used. This
								// path does not consult or update _acceleratedReels.
								var accelerateAction = this._skipAcceleration ? new EmptyIntervalAction(0) : this.AccelerateAction(reel + 1);

								nextReelAction.Add(
									new SequenceAction(
										accelerateAction));

								nextReelAction.Add(new SequenceAction(this.AnticipationSoundAction(symbol.Key, 0)));
							}
							else
							{
								// Not anticipating on the next reel: every tracked symbol's
								// anticipator sound is stopped and the current scene removed.
								nextReelAction.Add(new FuncIntervalAction(() =>
								{
									foreach (var scchId in this._symbols)
									{
										this._reelSoundModel.AnticipatorSound(scchId.Key, 0).Stop();
									}
								}));

								nextReelAction.Add(new FuncIntervalAction(() => { this.RemoveCurrentScene(symbol.Key, reel); }));
							}
						}
						else
						{
							// On the last reel there is no next reel, so only the wait and scene
							// removal are queued.
							if (symbol.Value.Count >= currentConfig.MinIconsForAnticipationForSymbol(symbol.Key))
							{
								winLineActions.Add(new SequenceAction(new ConditionAction(() => this._reelsEngine.IsReelDirectionChanged(reel) || this._reelsEngine.IsReelStoped(reel))));
								nextReelAction.Add(new FuncIntervalAction(() => { this.RemoveCurrentScene(symbol.Key, reel); }));
							}
						}

						// increase animation duration
						if (symbol.Value.Count >= currentConfig.MinIconsForAnticipationForSymbol(symbol.Key) && currentConfig.AnticipationReels[Array.IndexOf(currentConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
						{
							if (!SkipAnticipationOnReels.Contains(reel))
							{
								nextReelAction.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? currentConfig.ContinueDurationAnticipating : currentConfig.ContinueDurationNotAnticipating));
							}
						}
						// One group per symbol, keyed by the symbol so the return logic below can
						// pick one.
						nextReelActions.Add(symbol.Key, new ParallelAction(nextReelAction));
					}
					else
					{
						// The symbol cannot reach the next reel. If it can still win here, its
						// scene is removed after the wait, and its sound stop goes into
						// commonActions.
						if (this.IsWinPossible(symbol.Key, reel) && symbol.Value.Count >= currentConfig.MinIconsForAnticipationForSymbol(symbol.Key))
						{
							winLineActions.Add(new SequenceAction(new ConditionAction(() => this._reelsEngine.IsReelDirectionChanged(reel) || this._reelsEngine.IsReelStoped(reel))));
							nextReelAction.Add(new FuncIntervalAction(() => { this.RemoveCurrentScene(symbol.Key, reel); }));
						}

						commonActions.Add(new FuncIntervalAction(() => this._reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop()));
					}
				}

				// In an ongoing free-spin round of a modular response, the scenes and acceleration
				// built above are dropped. Only the wait is kept, and only if a symbol landed on
				// this reel.
				if (this._gameStateMachine.CurrentResponse is ModularSpinResponse && this._gameStateMachine.CurrentResponse.IsFreeSpins &&
					this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
				{
					foreach (var symbol in this._symbols)
					{
						if (symbol.Value.Contains(reel) && nextReelActions.ContainsKey(symbol.Key))
						{
							return new ParallelAction(winLineActions);
						}
					}

					return new EmptyIntervalAction(0);
				}
				else
				{
					// The first symbol that landed on this reel and has a next-reel group wins.
					// Its group runs after the wait, alongside RemoveAnticipations for the next
					// reel and the common actions.
					foreach (var symbol in this._symbols)
					{
						if (symbol.Value.Contains(reel) && nextReelActions.ContainsKey(symbol.Key))
						{
							var action = new SequenceAction(
								new ParallelAction(winLineActions),
								new ParallelAction(
									this.RemoveAnticipations(reel + 1),
									nextReelActions[symbol.Key],
									new ParallelAction(commonActions)));

							return action;
						}
					}

					// Without such a symbol, the first group enumerated is used, or a
					// zero-duration action if there are none.
					var action2 = new SequenceAction(
						new ParallelAction(winLineActions),
						new ParallelAction(
							this.RemoveAnticipations(reel + 1),
							new ParallelAction(commonActions),
							nextReelActions.Any() ? nextReelActions.FirstOrDefault().Value : new EmptyIntervalAction(0)));

					return action2;
				}
			}

			return new FuncIntervalAction(() =>
			{
				foreach (var symbolId in this._symbols)
				{
					this._reelSoundModel.AnticipatorSound(symbolId.Key, 0).Stop();
				}
			});
		}

		protected override bool IsWinPossible(int symbolId, int reel)
		{
			var currentConfig = this.GetAnticipationConfig();
			// Counts the symbol's anticipation reels at or after the given reel, e.g. reels
			// {0,1,2,3,4} and reel 3 give 2.
			var possibleWins = currentConfig.AnticipationReels[currentConfig.AnticipationIcons.ToList().IndexOf(this.GetMappedKey(symbolId))].Count(r => r >= reel);
			// With nothing tracked, the remaining reels alone must reach the minimum win count.
			if (!this._symbols.Any() && possibleWins < currentConfig.MinIconsForWinForIcon(this.GetMappedKey(symbolId)))
			{
				return false;
			}

			if (this._symbols.Any())
			{
				// Example: a minimum of 3 with 1 already seen needs 2 more, so only 1 possible
				// reel gives false.
				if (currentConfig.MinIconsForWinForIcon(this.GetMappedKey(symbolId)) - this._symbols[this.GetMappedKey(symbolId)].Count > possibleWins)
				{
					return false;
				}
			}

			return true;
		}

		/// <inheritdoc />
		protected virtual Node GetAnticiptionScene(int symbolId, int reel)
		{
			// The scene file is chosen by the mapped symbol key, so mapped symbols share a scene.
			return this._slotContentManager.Load<Node>("anticipator_" + this.GetMappedKey(symbolId) + ".scene");
		}

		/// <inheritdoc />
		protected virtual AbstractIntervalAction AccelerateAction(int reel)
		{
			IAnticipationConfig currentConfig = this.GetAnticipationConfig();

			// Ramps from the base spin speed to the anticipated speed, both signed by the reel's
			// spin direction. Example: SpinSpeed 10 and direction -1 start at (0,-10).
			return new FuncIntervalAction(() => this._reelsEngine.AccelerateReel(reel, new Vector2D(0, this._spinConfig.SpinSpeed * this._spinConfig.Directions[reel]), new Vector2D(0, currentConfig.AccelerateAnticipatedSpinSpeed * this._spinConfig.Directions[reel]), currentConfig.AcceleratedDuration, this._noAccelerateMarkers));
		}

		/// <inheritdoc />
		protected virtual IAnticipationConfig GetAnticipationConfig()
		{
			// The free-spin config is found by the round's name, and an unknown name falls back to
			// the default anticipation config.
			if (this._gameStateMachine.CurrentResponse.IsFreeSpins &&
				this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				var gameConfig = this.Container.GetService<ReelEngine.GameComponentsProviders.IGameConfigProvider>().GameConfig;
				var freeSpinConfigName = this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
				var freeSpinConfig = gameConfig.GetNamedConfig(freeSpinConfigName);
				return freeSpinConfig == null ? this._anticipationConfig : freeSpinConfig.AnticipationConfig;
			}
			else
			{
				return this._anticipationConfig;
			}
		}
	}
}
