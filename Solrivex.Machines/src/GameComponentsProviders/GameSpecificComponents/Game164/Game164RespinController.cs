/*
 * Builds the animated action chains for a respin bonus: the side panel that shows remaining prize
 * and grand counts, advancing the icon rows, swapping icons for blanks or random ids, and
 * collecting prize icons. Prize collection flies each prize value from its icon to the footer
 * total-win holder and adds it to the running total. Every public method returns an AbstractAction
 * tree, and most scene changes sit inside FuncIntervalAction bodies, so they happen when the
 * action plays, not when it is built. EnableSidePanel and UpdateSidePanel share _prizeCount and
 * _grandCount, so the panel must be enabled before it is updated.
 */
using System;
using ReelEngine.DefaultGame.GameComponents;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using reelengine.pcl;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164 {
	
	/// <summary>
	/// Inherits FlyActionHelper for the flight helpers used in prize collection:
	/// GetDestinationMovingScenePosition, GetStartMovingScenePosition,
	/// CollectFromIconToMachineHolderWithStartOffset and the InterpolationFunction property.
	/// </summary>
	public class Game164RespinController : FlyActionHelper, IGame164RespinController {
		protected Game164ReelsEngine _reelsEngine;
		protected ServiceContainer _container;
		private readonly Node _root;
		private readonly IIconsNodeProvider _iconNodeProvider;
		private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
		protected ITotalWinController _totalWinController;
		private readonly IReelSoundModel _reelsSoundModel;
		/// <summary>
		/// Used only by ReplaceInvisibleEntities to pick a replacement id for each off-screen icon.
		/// </summary>
		private readonly Random _random = new Random();
		
		/// <summary>
		/// The controller is looked up from the container on first access rather than in the
		/// constructor, and is then cached in _totalWinController.
		/// </summary>
		protected ITotalWinController TotalWinController {
			get {
				if (_totalWinController == null) {
					_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
				}
				return _totalWinController;
			}
		}
		
		/// <summary>
		/// Holds the counters the panel last showed. EnableSidePanel sets them, and UpdateSidePanel
		/// compares against them so it animates only on a change. A _prizeCount of -1 means the
		/// prize counter has reached zero.
		/// </summary>
		protected int _grandCount = 0;
		protected int _prizeCount = 0;
		/// <summary>
		/// Maps an icon's DrawableIndex to the jackpot level passed to ResetJackpotValue when that
		/// icon is collected. For example, icons 18 and 38 both reset level 3.
		/// </summary>
		private readonly Dictionary<int, int> _jpIcons = new Dictionary<int, int> { { 18, 3 }, { 19, 4 }, { 38, 3 }, { 39, 4 } };

		public Game164RespinController(ServiceContainer container) : base(container) {
			_container = container;
			// Because of the `as` cast, the field is null when the engine is not a
			// Game164ReelsEngine.
			_reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as Game164ReelsEngine;
			_root = container.GetService<ISlotGame>().GameNode;
			_iconNodeProvider = container.GetService<IIconsNodeProvider>();
			_iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
			_reelsSoundModel = _container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
		}

		/// <summary>
		/// Sends grandStatic as soon as this method is called, not when the action plays. The
		/// returned action then switches to grandAnim and waits for that state's duration.
		/// </summary>
		public AbstractAction EnableGrandAnim() {
			_root.FindById( "GrandJPAnim" ).StateMachine.SendEvent( new ParamEvent<string>( "grandStatic" ) );
			return new ChangeStateAndWaitDurationAction( _root.FindById( "GrandJPAnim" ), "grandAnim", null );
		}

		/// <summary>
		/// Shows the updated text first and then advances the holder with rs_next. On the last
		/// level it also puts the panel into respin_finalStep, and after a 1000 pause it resets the
		/// step text. The scissor node's rasterizer descriptions are cleared and then regenerated,
		/// presumably so that the newly visible rows are drawn.
		/// </summary>
		public AbstractAction UpdateRows( bool isLastLevel ) {
			return new SequenceAction( new AbstractAction[] {
				new ChangeStateAndWaitDurationAction(_container.GetService<ISlotGame>().GameNode.FindById("icons_holdr_stm").FindById("text_updated"), "show_text"),
				new FuncIntervalAction(() => {
					_container.GetService<ISlotGame>().GameNode.FindById("icons_holdr_stm").StateMachine.SendEvent(new ParamEvent<string>("rs_next"));
					if (isLastLevel) _container.GetService<ISlotGame>().GameNode.FindById("icons_holdr_stm").FindById("panel").StateMachine.SendEvent(new ParamEvent<string>("respin_finalStep"));
				}),
				new EmptyIntervalAction( 1000 ),
				new FuncIntervalAction(() => {
					_root.FindById( "step_text" ).StateMachine.SendEvent( new ParamEvent<string>( "textAnim10" ) );
					( _iconNodeProvider.StaticIconsNode as ScissorIconsNode ).ClearDescriptions();
					( _iconNodeProvider.StaticIconsNode as ScissorIconsNode ).GenerateRasterizerDescriptions();
				} )
			} );
		}

		/// <summary>
		/// Replaces every stopped entity at each given position with blankIconId. Entities whose
		/// DrawableIndex is in ignoreIcons are left alone. A null position becomes position 0
		/// through GetValueOrDefault.
		/// </summary>
		public void SetBlankIcons( IList<int?> blankIconsPositions, int blankIconId, List<int> ignoreIcons = null ) {
			foreach (var pos in blankIconsPositions) {
				var entities = _reelsEngine.GetStopedEntities(_reelsEngine.GetReelByPosition(pos.GetValueOrDefault()),
					_reelsEngine.GetLineByPosition(pos.GetValueOrDefault()));

				foreach( var entity in entities ) {
					if( ignoreIcons == null 
						|| !ignoreIcons.Contains( entity.Get<int>( _reelsEngine.EntityEngine.GetComponentIndex( "DrawableIndex" ) ) )
					)
						Game141HelperComponent.ReplaceEntityId( _reelsEngine, _iconResourceProvider, entity, blankIconId );
				}
			}
		}

		/// <summary>
		/// Visits only the hidden rows above and below the visible area. The loop runs from
		/// -AdditionalUpLines up to LineCount + AdditionalBottomLines - 1, and the inner check
		/// skips rows 0 to LineCount - 1. For example, with LineCount 10 and one extra row on each
		/// side, only lines -1 and 10 are changed.
		/// </summary>
		public void ReplaceInvisibleEntities(List<int> idsToReplace) {
			for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++) {
				for (int line = -(int)_reelsEngine.InternalConfig.AdditionalUpLines; line < _reelsEngine.ReelConfig.LineCount + _reelsEngine.InternalConfig.AdditionalBottomLines; line++) {
					if( line < 0 || line >= _reelsEngine.ReelConfig.LineCount) {
						var entities = _reelsEngine.GetStopedEntities(reel, line);
						if (entities != null) {
							foreach (var entity in entities) {
								// Each entity gets an independently chosen random id. An empty
								// idsToReplace throws here as soon as any entity is found, because
								// index 0 is out of range.
								Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity,
									idsToReplace[_random.Next(idsToReplace.Count)]);
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// All the work runs when the action plays. The method refreshes the personal jackpot
        /// values, stores the counts as the panel's baseline, writes both counts into every
        /// matching text node and finally sends the given state to the panel.
        /// </summary>
        public AbstractAction EnableSidePanel(int leftCount, int grandLeftCount, string state) {
            return new SequenceAction(new[] {
                new FuncIntervalAction(() => {
                    PersonalJackpotCounterProvider jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
                    jackpotCounterProvider.UpdateJackpotValues();

                    List<TextRendererNode> prizePartNodes = _root.FindById("icons_holdr_stm").FindById("panel").FindAllById<TextRendererNode>("respin_prize");
                    List<TextRendererNode> grandPartNodes = _root.FindById("icons_holdr_stm").FindById("panel").FindAllById<TextRendererNode>("respin_prize_grand");
                    // These become the comparison baseline for later UpdateSidePanel calls.
                    _grandCount = grandLeftCount;
                    _prizeCount = leftCount;

                    _root.FindById("step_text").StateMachine.SendEvent(new ParamEvent<string>("text"));

                    if (prizePartNodes != null && prizePartNodes.Any()) {
                        foreach (var node in prizePartNodes) {
                            node.Text = leftCount.ToString();
                        }
                    }

                    if (grandPartNodes != null && grandPartNodes.Any()) {
                        foreach (var node in grandPartNodes) {
                            node.Text = grandLeftCount.ToString();
                        }
                    }
                    _root.FindById("icons_holdr_stm").FindById("panel").StateMachine.SendEvent(new ParamEvent<string>(state));
                })
            });
        }

        /// <summary>
        /// Updates the prize counter and the grand counter independently. It updates text and plays
        /// an animation only when a value differs from the stored count.
        /// </summary>
        public AbstractAction UpdateSidePanel(int leftCount, int grandLeftCount) {
            return new SequenceAction(new[] {
                new FuncIntervalAction(() => {
                    List<TextRendererNode> prizePartNodes = _root.FindById("icons_holdr_stm").FindById("panel").FindAllById<TextRendererNode>("respin_prize");
                    List<TextRendererNode> grandPartNodes = _root.FindById("icons_holdr_stm").FindById("panel").FindAllById<TextRendererNode>("respin_prize_grand");

                    // A zero prize count plays textAnim01 instead of writing "0" and marks
                    // _prizeCount as -1. For example, going from 3 to 0 leaves the text at 3 and
                    // triggers only the step text animation.
                    if (leftCount == 0) {
                        _root.FindById("step_text").StateMachine.SendEvent(new ParamEvent<string>("textAnim01"));
                        _prizeCount = -1;
                    } else if (_prizeCount != leftCount) {
                        if (prizePartNodes != null && prizePartNodes.Any()) {
                            // When the counter returns from zero (-1), the text is updated without
                            // the part animation. From 3 to 2, def and partAnim are played and the
                            // text becomes "2".
                            if (_prizeCount != -1) {
                                // Sending def before partAnim puts the node back in its default
                                // state, so partAnim starts again even if it was the current
                                // state.
                                _root.FindById("prizePartAnim").StateMachine.SendEvent(new ParamEvent<string>("def"));
                                _root.FindById("prizePartAnim").StateMachine.SendEvent(new ParamEvent<string>("partAnim"));
                            }
                            foreach (var node in prizePartNodes) {
                                node.Text = leftCount.ToString();
                            }
                            // The stored count changes only when prize text nodes exist, so the
                            // comparison repeats on the next call if the nodes were missing.
                            _prizeCount = leftCount;
                        }
                    }

                    if (grandPartNodes != null && grandPartNodes.Any()) {
                        // The grand counter, unlike the prize counter, has no special zero case.
                        // Any change plays the animation and rewrites the text.
                        if (_grandCount != grandLeftCount) {
                            _root.FindById("grandPartAnim").StateMachine.SendEvent(new ParamEvent<string>("def"));
                            _root.FindById("grandPartAnim").StateMachine.SendEvent(new ParamEvent<string>("partAnim"));
                            foreach (var node in grandPartNodes) {
                                node.Text = grandLeftCount.ToString();
                            }
                            _grandCount = grandLeftCount;
                        }
                    }
                })
            });
        }

        /// <summary>
        /// Returns the panel to its "open" state when the action plays.
        /// </summary>
        public AbstractAction DisableSidePanel() {
            return new SequenceAction(new[] {
                new FuncIntervalAction(() => {
                    _root.FindById("icons_holdr_stm").FindById("panel").StateMachine.SendEvent(new ParamEvent<string>("open"));
                })
            });
        }

        /// <summary>
        /// Collects the prizes on the rows chosen by the stage's CollectCount, one icon at a time,
        /// and adds each prize to the total win as it lands.
        /// </summary>
        public AbstractAction CollectPrizesOnRespinEnd( ReelEngine.NetAPI.ISpinResponse response ) {
			List<AbstractAction> actions = new List<AbstractAction>();

			// The zero-length action keeps the sequence non-empty when no prize qualifies.
			actions.Add( new EmptyIntervalAction( 0 ) );

			// stage comes from FirstOrDefault, so a response without a "Stage" group keeps the
			// lines of the first stage.
			var stage = response.SpecialSymbolGroups?.FirstOrDefault(x=>x.Type == "Stage");
			int[] lines = new int[] { 6, 7, 8, 9 };

			if (stage?.CollectCount == 1) lines = new int[] { 4, 5, 6, 7 };
			if (stage?.CollectCount == 2) lines = new int[] { 2, 3, 4, 5 };
			if (stage?.CollectCount == 3) lines = new int[] { 0, 1, 2, 3 };

			if (stage?.CollectCount == 4) lines = new int[] {-1};

			var prizes = response.SpecialSymbolGroups.Where( x => x.Type == "SymbolPrice" && lines.Contains( _reelsEngine.GetLineByPosition( x.FirstPosition ) ) ).ToList();
			prizes.Sort((x, y) => {
				var xfirstPosition = x.Positions.FirstOrDefault();
				var xpos = xfirstPosition % _reelsEngine.ReelConfig.ReelCount;
				var xline = xfirstPosition / _reelsEngine.ReelConfig.ReelCount;
				var yfirstPosition = y.Positions.FirstOrDefault();
				var ypos = yfirstPosition % _reelsEngine.ReelConfig.ReelCount;
				var yline = yfirstPosition / _reelsEngine.ReelConfig.ReelCount;
                if (xpos > ypos) {
                    return 1;
                } else if (xpos < ypos)
                {
                    return -1;
                } else if (xpos == ypos)
                {
                    if (xline > yline)
                    {
                        return 1;
                    }
                    else if (xline < yline)
                    {
                        return -1;
                    }
                    else return 0;
                }
                else return 0;
            });

			// The total starts as the response win minus the prizes still to be collected, so
			// adding each prize back ends at the full amount. For example, TotalWin 500 with
			// prizes 100 and 50 starts at 350, then becomes 450 and then 500.
			var totalWinPrizes = prizes.Sum(x=> x.TotalJackPotWin ?? 0);
			double totalWin = response.TotalWin - totalWinPrizes;

			// In free spins, the base comes from FreeSpinsInfo.TotalWin instead, either when the
			// "free" group has just switched or when "freeRespin" finished while a "free" group
			// exists.
			if( response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event == "groupSwitched" ) {
                totalWin = ( response.FreeSpinsInfo.TotalWin ?? 0 ) - totalWinPrizes;
            }

            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished" && response.FreeSpinsInfo.FreeSpinGroups.Any(x=> x.Name == "free"))
            {
                totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) - totalWinPrizes;
            }

            // The flight target is the footer's TotalWinHolder, and glowAnimation is triggered
            // each time a prize is added.
            var footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
			var animNode = footer.FindById("glowAnimation");
			var glow = footer.FindById( "TotalWinHolder" );

            // For each entity, seven actions are appended in a fixed order. They start the collect
            // animation, restart the sound, run the two flight actions, stop the sound, add the
            // win and reset any jackpot, and then stop the animation.
            foreach ( var prize in prizes ) {
				var firstPosition = prize.FirstPosition;
				var reel = (int)( firstPosition % _reelsEngine.ReelConfig.ReelCount );
				var line = (int)( firstPosition / _reelsEngine.ReelConfig.ReelCount );

				var entities = _reelsEngine.GetReelStopedEntities( reel, line );

				foreach ( var entity in entities ) {
					PersonalJackpotCounterProvider jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
					int drawId = entity.Get<int>( _reelsEngine.EntityEngine.GetComponentIndex( "DrawableIndex" ) );
					double iconWin = prize.TotalJackPotWin ?? 0;
					var end = GetDestinationMovingScenePosition( glow );
					// The flight starts from reel column 2 on the prize's row, not from the
					// prize's own reel. Half a symbol width to the right of that start point
					// becomes the Bezier control point.
					var start = GetStartMovingScenePosition( _reelsEngine.GetPosition(2,line), new Vector2D( 0, 0 ) );
					var middlePoint = start + new Vector2D( _reelsEngine.InternalConfig.SymbolSize.X * .5f, 0 );
					// InterpolationFunction is reassigned on every iteration just before the
					// flight for this icon is built, and it captures this iteration's middlePoint.
					InterpolationFunction = ( start1, end1, t ) => Vector2D.SquaredBezieInterpolation( start1, middlePoint, end1, t );
					var txtAnimation = CollectFromIconToMachineHolderWithStartOffset( firstPosition, end, GetIconCenterPossitionOffset(), iconWin );
					actions.Add( new FuncIntervalAction( () => {
						_reelsEngine.StartAnimation( entity, "collect" );
					}, true ) );
					actions.Add( new FuncIntervalAction( () => {
						_reelsSoundModel.GetSoundInstance("collect")?.Stop("");
						_reelsSoundModel.GetSoundInstance("collect")?.Play("");
					}, true ) );
					actions.Add( txtAnimation.Item1 );
					actions.Add( txtAnimation.Item2 );
					actions.Add( new FuncIntervalAction(() => {
						_reelsSoundModel.GetSoundInstance("collect")?.Stop("");
					}, true ) );
					actions.Add( new FuncIntervalAction( () => {
						// The jackpot service is looked up while the actions are built, so a
						// missing service only skips the reset. Only icons listed in _jpIcons
						// reset a jackpot level.
						if (jackpotCounterProvider != null && _jpIcons.ContainsKey(drawId)) {
							jackpotCounterProvider.ResetJackpotValue(_jpIcons[drawId]);
						}

						// totalWin is captured by every closure, so each collected prize adds on
						// top of the earlier ones as the sequence plays. The copy in tw is the
						// value passed to AddTotalWin.
						totalWin += iconWin;
						double tw = totalWin;
						TotalWinController.AddTotalWin(tw, iconWin, 600);
						animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
					}, true ) );
					actions.Add( new FuncIntervalAction( () => {
						_reelsEngine.StopAnimation( entity, "collect" );
					}, true ) );
				}
			}

			return new SequenceAction( actions );
		}

		/// <summary>
		/// Plays anticipation on the prize icons of the rows that a StageUpgrade brings in. Without
		/// that group it returns an empty action.
		/// </summary>
		public AbstractAction AnimateNewIcons( ReelEngine.NetAPI.ISpinResponse response ) {
			var stage = response.SpecialSymbolGroups?.FirstOrDefault( x => x.Type == "StageUpgrade" );
			if( stage == null )
				return new EmptyIntervalAction( 0 );

			List<AbstractAction> actions = new List<AbstractAction>();

			actions.Add( new EmptyIntervalAction( 0 ) );

			var prizes = response.SpecialSymbolGroups.Where( x => x.Type == "SymbolPrice" ).ToList();

			int[] lines = new[] { 4, 5 };

			if( stage.CollectCount == 1 ) lines = new[] { 4, 5 };
			if( stage.CollectCount == 2 ) lines = new[] { 2, 3 };
			if( stage.CollectCount == 3 ) lines = new[] { 0, 1 };

			if( stage.CollectCount == 4 ) lines = new[] { -1 };

			foreach ( var prize in prizes ) {
				var firstPosition = prize.FirstPosition;
				var reel = (int)( firstPosition % _reelsEngine.ReelConfig.ReelCount );
				var line = (int)( firstPosition / _reelsEngine.ReelConfig.ReelCount );

				if( lines.Any( x => x == line ) ) {
					var entities = _reelsEngine.GetReelStopedEntities( reel, line );

					// Each entity gets its own start, wait for the animation's duration, and stop
					// sequence. The returned ParallelAction runs all of them together.
					foreach ( var entity in entities ) {
						actions.Add( new SequenceAction( new FuncIntervalAction( () => {
							_reelsEngine.StartAnimation( entity, "anticipation" );
						}, true ),
						new EmptyIntervalAction( _reelsEngine.IconAnimationHelper.GetEntityAnimDuration( entity, "anticipation" ) ),
						new FuncIntervalAction( () => {
							_reelsEngine.StopAnimation( entity, "anticipation" );
						}, true ) ) );
					}
				}
			}

			return new ParallelAction( actions );
		}

		/// <summary>
		/// Collects only the prizes on the rows chosen by the StageUpgrade group before the level
		/// advances, using the same flight and total steps as CollectPrizesOnRespinEnd. Without
		/// that group it returns an empty action.
		/// </summary>
		public AbstractAction CollectPrizesBeforeLevelUp( ReelEngine.NetAPI.ISpinResponse response ) {
			var stage = response.SpecialSymbolGroups?.FirstOrDefault( x => x.Type == "StageUpgrade" );
			if( stage == null )
				return new EmptyIntervalAction( 0 );

			List<AbstractAction> actions = new List<AbstractAction>();

			actions.Add( new EmptyIntervalAction( 0 ) );

			var prizes = response.SpecialSymbolGroups.Where( x => x.Type == "SymbolPrice" ).ToList();

			int[] lines = new[] { 8, 9 };

			if( stage.CollectCount == 1 ) lines = new[] { 8, 9 };
			if( stage.CollectCount == 2 ) lines = new[] { 6, 7 };
			if( stage.CollectCount == 3 ) lines = new[] { 4, 5 };

			if( stage.CollectCount == 4 ) lines = new[] { -1 };

			// Uses the same reel-then-line order as CollectPrizesOnRespinEnd.
			prizes.Sort( ( x, y ) => {
				var xpos = x.Positions.FirstOrDefault() % _reelsEngine.ReelConfig.ReelCount;
				var xline = x.Positions.FirstOrDefault() / _reelsEngine.ReelConfig.ReelCount;
				var ypos = y.Positions.FirstOrDefault() % _reelsEngine.ReelConfig.ReelCount;
				var yline = y.Positions.FirstOrDefault() / _reelsEngine.ReelConfig.ReelCount;
                if ( xpos > ypos ) {
                    return 1;
                }
                else if ( xpos < ypos )
                {
                    return -1;
                }
                else if ( xpos == ypos )
                {
                    if ( xline > yline )
                    {
                        return 1;
                    }
                    else if ( xline < yline )
                    {
                        return -1;
                    }
                    else return 0;
                }
                else return 0;
            } );

			var left = response.SpecialSymbolGroups.Where( x => x.Type == "SymbolPrice" && lines.LastOrDefault() < _reelsEngine.GetLineByPosition( x.FirstPosition ) ).ToList();

			double winLeft = left.Sum(x => x.TotalJackPotWin ?? 0);
			double totalWin = winLeft;

            // Inside freeRespin with a "free" group, the free-spin total is added to that sum.
            // Unlike CollectPrizesOnRespinEnd, no FreeSpinsInfo.Event is checked.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free")) {
				totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) + winLeft;
            }

            var footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
			var animNode = footer.FindById( "glowAnimation" );
			var glow = footer.FindById( "TotalWinHolder" );

			foreach ( var prize in prizes ) {
				var firstPosition = prize.FirstPosition;
				var reel = (int)( firstPosition % _reelsEngine.ReelConfig.ReelCount );
				var line = (int)( firstPosition / _reelsEngine.ReelConfig.ReelCount );

				// Prizes outside the chosen rows are sorted but produce no actions, so they are
				// neither flown nor added.
				if( lines.Any( x => x == line ) ) {
					var entities = _reelsEngine.GetReelStopedEntities( reel, line );

					foreach ( var entity in entities ) {
						PersonalJackpotCounterProvider jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
						int drawId = entity.Get<int>( _reelsEngine.EntityEngine.GetComponentIndex( "DrawableIndex" ) );
						double iconWin = prize.TotalJackPotWin ?? 0;
						var end = GetDestinationMovingScenePosition( glow );
						var start = GetStartMovingScenePosition( _reelsEngine.GetPosition(2,line), new Vector2D( 0, 0 ) );
						var middlePoint = start + new Vector2D( _reelsEngine.InternalConfig.SymbolSize.X * .5f, 0 );
						InterpolationFunction = ( start1, end1, t ) => Vector2D.SquaredBezieInterpolation( start1, middlePoint, end1, t );
						var txtAnimation = CollectFromIconToMachineHolderWithStartOffset( firstPosition, end, GetIconCenterPossitionOffset(), iconWin );
						actions.Add( new FuncIntervalAction( () => {
							_reelsEngine.StartAnimation( entity, "collect" );
						}, true ) );
						actions.Add( new FuncIntervalAction( () => {
							_reelsSoundModel.GetSoundInstance("collect")?.Stop("");
							_reelsSoundModel.GetSoundInstance("collect")?.Play("");
						}, true ) );
						actions.Add( txtAnimation.Item1 );
						actions.Add( txtAnimation.Item2 );
						actions.Add( new FuncIntervalAction(() => {
							_reelsSoundModel.GetSoundInstance("collect")?.Stop("");
						}, true ) );
						actions.Add( new FuncIntervalAction( () => {
							if (jackpotCounterProvider != null && _jpIcons.ContainsKey(drawId)) {
								jackpotCounterProvider.ResetJackpotValue(_jpIcons[drawId]);
							}

							// As in CollectPrizesOnRespinEnd, the shared totalWin grows by each
							// prize as its action plays.
							totalWin += iconWin;
							double tw = totalWin;
							TotalWinController.AddTotalWin(tw, iconWin, 600);
							animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
						}, true ) );
						actions.Add( new FuncIntervalAction( () => {
							_reelsEngine.StopAnimation( entity, "collect" );
						}, true ) );
					}
				}
			}
			// Plays the zero-length action and then every per-icon step in order.
			return new SequenceAction( actions );
		}
	}
}
