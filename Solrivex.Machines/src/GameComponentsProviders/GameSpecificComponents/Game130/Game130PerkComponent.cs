/*
 * Turns the "ActivatedPerk" groups of the current spin response into timed action sequences for
 * five perk subtypes: credits, multiplier, wildReel, extraWilds and extraScatter. The constructor
 * appends these builders to the enter actions of four game states. Pre-animations run after
 * acceleration completes, credit and multiplier flights run on short win lines, extra wilds and
 * scatters run at stop, and a jackpot pause runs at end animation. Reel direction events start
 * per-reel wildReel actions whose activators are held in a shared list until Stop resets the
 * character and clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Shared;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using PulseVector2D = Pulse.Vector2D;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    /// <summary>
    /// Builders return an AbstractAction instead of acting directly. Nodes and response data are
    /// read partly when an action is built and partly when its inner delegates run. Perk characters
    /// are found under the "bar" node through the helper's perk id for each subtype.
    /// </summary>
    internal class Game130PerkComponent : ResponseDependentGameComponentProvider
    {
        private MultiSceneReelsEngine _reelEngine;
        private ITotalWinController _totalWinController;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        protected IIconEnumerator _iconEnumerator;
        protected readonly IReelSoundModel _reelsSoundModel;
        private readonly ServiceContainer _container;
        /// <summary>
        /// Activators started by reel direction changes during a wildReel spin. A non-empty list
        /// tells CleanupActionActivators at Stop that the wildReel character must be reset.
        /// </summary>
        private List<ActionActivator> _actionActivators;

        /// <summary>
        /// Resolved from the container on first read and cached in the field, so later reads reuse
        /// the same controller.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = Container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        private Node _root;
        private Node _icon_holder_0_0;
        private Node _hud;
        /// <summary>
        /// _upperNode is raised one above _bottomNode while a prize or multiplier scene flies, then
        /// set back to 0 when the flight ends.
        /// </summary>
        private readonly Node _bottomNode;
        private readonly Node _upperNode;
        private readonly Node _animNode;
        /// <summary>
        /// Target of every flight; its world position is converted into the flying scene's parent
        /// space before interpolating.
        /// </summary>
        private readonly Node _winHolder;
        private readonly Node _prizeScene;
        private reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;
        private Node _multiplierScene;

        public Game130PerkComponent(ServiceContainer container) : base(container)
        {
            this._container = container;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // Each hook wraps the state's existing enter action in a sequence, so the base
            // behaviour runs first and the perk actions follow. The perk builders are passed as
            // lambdas to LazyAction, so they read CurrentResponse when the lambda is invoked
            // rather than while this constructor runs.
            _gameStateMachine.WaitAccelerationComplete.EnterAction =
                new SequenceAction(_gameStateMachine.WaitAccelerationComplete.EnterAction,
                    new LazyAction(() => new FuncIntervalAction(ProcessWinPos)),
                    new LazyAction(() => ActivatePerks(new string[] {"credits", "wildReel", "multiplier"}, true)));
            // At Stop the extra wild and extra scatter perks play, then the wildReel activators
            // are cleaned up. The flag is false, but those two subtypes do not read it.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction,
                    new LazyAction(() => ActivatePerks(new string[] {"extraWilds", "extraScatter"}, false)),
                    new FuncIntervalAction(CleanupActionActivators)
            );
            // The same credits and multiplier perks whose pre-animations ran after acceleration
            // now run their collection flights, because onlyAnimation is false here.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new LazyAction(() => ActivatePerks(new string[] {"credits", "multiplier"}, false)));
            _gameStateMachine.EndAnimation.EnterAction = new SequenceAction(_gameStateMachine.EndAnimation.EnterAction, new LazyAction(DelaySpinToShowWinForFlashCash));

            _root = container.GetService<ISlotGame>().GameNode;
            _icon_holder_0_0 = _root.FindById<Node>("slot_start_0");
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            // The direct cast means any engine that is not a MultiSceneReelsEngine throws
            // InvalidCastException here.
            _reelEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            // "as" yields null when the provider is not an IMultiSceneIconResourceProvider; this
            // value is passed to CreateEntity in BuildExtraWildPrizes.
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            // This cast assumes the resources provider is a SolrivexGameResourcesProvider. Any
            // other type makes _hud null, and the FindById calls below then throw.
            _hud = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)
                .Footer;
            _bottomNode = _root.FindById("hudMovingNode");
            _upperNode = _root.FindById("contestMovingNode");
            _animNode = _hud.FindById("glowAnimation");
            _winHolder = _hud.FindById("TotalWinHolder");


            // Subscribed before the early return below, so reel direction handling is active even
            // when the scenes are not loaded. Deinitialize removes the handler.
            _reelEngine.ReelDirectionChanged += ReelEngineOnReelDirectionChanged;
            _actionActivators = new List<ActionActivator>();
            
            // Without a GameResourcesProvider, _prizeScene and _multiplierScene stay null and
            // nothing is attached to the slot.
            if(_gameResourceProvider == null)
                return;

            var manager = container.GetService<ISlotContentManagerProvider>();
            // The prize scene goes under the slot node's first child, the same space
            // BuildPrizeCollectionAnimation converts its end point into. The multiplier scene goes
            // under contestMovingNode.
            _prizeScene = LoadSceneToSlot(manager, "feature_credits.scene");
            _multiplierScene = LoadSceneToSlot(_slotContentManagerProvider, "feature_multiplier.scene");
            _gameResourceProvider.SlotNode.Children[0].AddChild(_prizeScene);
            _root.FindById("contestMovingNode").AddChild(_multiplierScene);
        }

        /// <summary>
        /// Runs on Stop. Only when at least one reel-stop activator was started does it run
        /// StopPerkAnimation("wildReel") on a fresh activator, returning the character to
        /// character_static. Clearing the list makes a later Stop do nothing until new reel events
        /// arrive.
        /// </summary>
        void CleanupActionActivators()
        {
            if (_actionActivators == null || !_actionActivators.Any())
            {
                return;
            }

            var resetActivator = new ActionActivator(_root.Game);
            resetActivator.Action = StopPerkAnimation("wildReel");
            resetActivator.Start();
            
            _actionActivators.Clear();
        }

        /// <summary>
        /// Called with a reel index on each reel direction change. It returns at once unless the
        /// current response activates a wildReel perk. Otherwise it starts that reel's indicator
        /// action on its own activator and records the activator for cleanup at Stop.
        /// </summary>
        private void ReelEngineOnReelDirectionChanged(int reel)
        {
            var activePerk = new List<string>() {"wildReel"};
            var specialSymbolGroups = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedPerk").Where(arg =>
                activePerk.Contains(arg.SubType)).ToList();
            if (!specialSymbolGroups.Any())
            {
                return;
            }
            var activator = new ActionActivator(_root.Game);
            activator.Action = RemoveAnticipationAnimationOnReelStop(reel);
            activator.Start();
            _actionActivators.Add(activator);
        }

        /// <summary>
        /// The loaded scene is drawn above everything else (DrawOrder int.MaxValue), unmasked and
        /// hidden. The caller attaches the node, and the flight actions toggle Visible.
        /// </summary>
        public Node LoadSceneToSlot(ISlotContentManagerProvider slotContentManagerProvider, string sceneName)
        {
            var scene = slotContentManagerProvider.GetSlotContentManager().Load<Node>(sceneName);
            scene.DrawOrder = int.MaxValue;
            scene.RemoveMask();
            scene.Visible = false;
            return scene;
        }

        /// <summary>
        /// Adds an 800 ms pause only when the response holds a JackPotWin group and the spin is a
        /// free spin. Every other case yields a zero-length action in the same place in the
        /// sequence.
        /// </summary>
        public AbstractAction DelaySpinToShowWinForFlashCash()
        {
            var specialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(arg => arg.Type == "JackPotWin");
            if (specialSymbolGroup != null && CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(800);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Builds the per-reel part of the wildReel perk; wildReel positions are reel indices here,
        /// compared directly with the reel. Example: with positions {1, 3}, reel 1 hides
        /// perk_indicator_0_1 only. Reel 3 hides perk_indicator_0_3 and, being the largest
        /// position, also starts the character's wildReel animation. A reel not in positions yields
        /// an empty action.
        /// </summary>
        public AbstractAction RemoveAnticipationAnimationOnReelStop(int reel)
        {
            var activePerk = new List<string>() {"wildReel"};
            var specialSymbolGroups = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedPerk").Where(arg =>
                activePerk.Contains(arg.SubType)).ToList();
            if (!specialSymbolGroups.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var groupActions = new List<AbstractAction>();

            foreach (var specialSymbolGroup in specialSymbolGroups)
            {
                var actions = new List<AbstractAction>();
                switch (specialSymbolGroup.SubType)
                {
                    case "wildReel":
                        if (specialSymbolGroup.Positions?.Contains(reel) ?? false)
                        {
                            // Max skips null entries; if every entry is null the result falls back
                            // to 0.
                            var lastPosition = specialSymbolGroup.Positions.Max() ?? 0;
                            foreach (var position in specialSymbolGroup.Positions)
                            {
                                if (position != reel)
                                {
                                    continue;
                                }

                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    // The indicator node is looked up when the action runs, not
                                    // when it is built.
                                    var perkIndicator = _root.FindById<Node>("perk_indicator_0_" + position);
                                    perkIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
                                }));
                            }

                            if (reel == lastPosition)
                            {
                                actions.Add(ActivatePerkAnimation(specialSymbolGroup.SubType));
                            }
                        }
                        break;
                }
                if (actions.Any())
                {
                    // Actions for one group run together; separate groups run one after another.
                    groupActions.Add(new ParallelAction(actions));
                }
            }

            if (!groupActions.Any())
            {
                return new EmptyIntervalAction(0);
            }

            return new SequenceAction(groupActions);

        }
        /// <summary>
        /// Builds the lead-in shown before a perk pays out, driving either the perk character or
        /// the on-reel indicators. A perk id with no node under "bar" gives an empty action. Waits
        /// use the Duration of the relevant state's enter action when that is an
        /// AbstractIntervalAction, and 100 ms otherwise.
        /// </summary>
        public AbstractAction ActivatePerkPreAnimation(string perkType, IList<int?> positions, int collectCount)
        {
            var actions = new List<AbstractAction>();

            var bar = _root.FindById("bar");
            var perk = bar.FindById(Game130HelperComponent.GetPerkIdFromName(perkType));
            if (perk == null) return new EmptyIntervalAction();
            
            var character = perk.FindById("character");
            switch (perkType)
            {
                case "multiplier":
                    int duration = (character.StateMachine.FindStateById("character_anim").EnterAction as AbstractIntervalAction)?.Duration ?? 100;
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        // collectCount is written into the character's label before the animation
                        // event, so the label shows the value while it plays.
                        character.FindById<TextRendererNode>("icon_txt").Text = collectCount.ToString();
                        character.StateMachine.SendEvent(new ParamEvent<String>("character_anim"));
                    }));
                    actions.Add(new EmptyIntervalAction(duration));
                    break;
                case "extraWilds":
                    // Gated by a ConditionAction on the character being in character_anim_loop,
                    // then switched to character_anim2.
                    actions.Add(new ConditionAction(() =>
                    {
                        return character.StateMachine.AnyActiveState("character_anim_loop");
                    }));
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        character.StateMachine.SendEvent(new ParamEvent<String>("character_anim2"));
                    }));
                    break;
                case "extraScatter":
                    if (positions != null)
                    {
                        // Positions are collapsed to distinct reels so each reel's indicator gets
                        // one show event. For example, two scatter positions on the same reel
                        // produce a single event. A null position counts as position 0.
                        var reels = new List<int>();
                        foreach (var position in positions)
                        {
                            var reel = _reelEngine.GetReelByPosition(position ?? 0);
                            if (!reels.Contains(reel))
                            {
                                reels.Add(reel);
                            }
                        }
                        foreach (var reel in reels)
                        {
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                var perkIndicator = _root.FindById<Node>("perk_indicator_2_" + reel);
                                perkIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
                            }));
                        }
                    }
                    break;
                case "credits":
                    if (positions != null)
                    {
                        var creditsIndicator = _root.FindById<Node>("perk_indicator_3");
                        int indicatorDuration = (creditsIndicator.StateMachine.FindStateById("indicator_show").EnterAction as AbstractIntervalAction)?.Duration ?? 100;
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            creditsIndicator.StateMachine?.SendEvent(new ParamEvent<string>("indicator_show"));
                        }));
                        actions.Add(new EmptyIntervalAction(indicatorDuration));
                    }
                    break;
                case "wildReel":
                    // Order: character animation, 800 ms, an indicator shown on each listed reel,
                    // reel strips swapped by BuildWildReelPerk, then 1500 ms before the sequence
                    // ends.
                    if (positions != null)
                    {
                        actions.Add(new FuncIntervalAction(() => character.StateMachine.SendEvent(new ParamEvent<String>("character_anim"))));
                        actions.Add(new EmptyIntervalAction(800));
                        foreach (var position in positions)
                        {
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                var perkIndicator = _root.FindById<Node>("perk_indicator_0_" + position);
                                perkIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
                            }));
                        }
                        actions.Add(BuildWildReelPerk(positions));
                        actions.Add(new EmptyIntervalAction(1500));
                    }
                    break;
            }
            return new SequenceAction(actions);
        }
        /// <summary>
        /// Plays the main character animation for a perk. multiplier and wildReel use
        /// character_anim2 and are not stopped here; wildReel is reset in CleanupActionActivators.
        /// Every other subtype uses character_anim, waits its duration (or 100 ms), then goes back
        /// to character_static.
        /// </summary>
        public AbstractAction ActivatePerkAnimation(string subType)
        {
            var bar = _root.FindById("bar");
            
            var actions = new List<AbstractAction>();
            var perk = bar.FindById(Game130HelperComponent.GetPerkIdFromName(subType));
            if (perk == null) return new EmptyIntervalAction();
            
            Node character = perk.FindById("character");
            var animation = "character_anim";
            if (subType == "multiplier" || subType == "wildReel")
            {
                animation = "character_anim2";
            }
            int duration = (character.StateMachine.FindStateById(animation).EnterAction as AbstractIntervalAction)?.Duration ?? 100;
            actions.Add(new FuncIntervalAction(() =>
            {
                character.StateMachine.SendEvent(new ParamEvent<String>(animation));
            }));
            if (subType != "multiplier" && subType != "wildReel")
            {
                actions.Add(new EmptyIntervalAction(duration));
                actions.Add(new LazyAction(() => StopPerkAnimation(subType)));
            }

            return new SequenceAction(actions);
        }
        /// <summary>
        /// Sends character_static to the subtype's character. A subtype with no node under "bar"
        /// yields an empty action.
        /// </summary>
        public AbstractAction StopPerkAnimation(string subType)
        {
            var bar = _root.FindById("bar");
            
            var actions = new List<AbstractAction>();
            var perk = bar.FindById(Game130HelperComponent.GetPerkIdFromName(subType));
            if (perk == null) return new EmptyIntervalAction();
            
            Node character = perk.FindById("character");
            
            actions.Add(new FuncIntervalAction(() =>
            {
                character.StateMachine.SendEvent(new ParamEvent<String>("character_static"));
            }));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Runs after acceleration completes and edits the current response in place before wins
        /// are shown. On a fake response following a free spins response, every view symbol id from
        /// 7 to 12 inclusive is raised by 10: 9 becomes 19, while 13 is untouched. Separately,
        /// every win position of type PayingSpecSymbol is retyped PayingSpecSymbolScatter, whatever
        /// the response kind.
        /// </summary>
        void ProcessWinPos()
        {
            if (CurrentResponse.IsFakeResponse  && PreviousResponse != null && PreviousResponse.IsFreeSpins)
            {
                for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                    {
                        if (CurrentResponse.ViewReels[reel][line] >= 7 &&
                            CurrentResponse.ViewReels[reel][line] <= 12)
                        {
                            CurrentResponse.ViewReels[reel][line] += 10;
                        }
                    }
                }
            }
            if (CurrentResponse.WinPositions != null)
            {
                for (var i = 0; i < CurrentResponse.WinPositions.Count; i++)
                {
                    var item = CurrentResponse.WinPositions[i];
                    if (item.Type == "PayingSpecSymbol")
                    {
                        item.Type = "PayingSpecSymbolScatter";
                    }
                }
            }
        }
        /// <summary>
        /// Builds actions for the listed subtypes that the response activates. Perks run in the
        /// order of perksActive, not response order, and only the first group of each subtype is
        /// used. Example: with {"credits","wildReel","multiplier"} and a response activating
        /// multiplier then credits, credits runs first, then multiplier, and wildReel is skipped.
        /// onlyAnimation only matters for credits and multiplier, choosing between pre-animation
        /// and collection flight.
        /// </summary>
        public AbstractAction ActivatePerks(string[] perksActive, bool onlyAnimation)
        {
            var groupActions = new List<AbstractAction>();

            var specialSymbolGroups = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedPerk").Where(arg =>
                perksActive.Contains(arg.SubType)).ToList();
            if (!specialSymbolGroups.Any())
            {
                return new EmptyIntervalAction(0);
            }

            foreach (var perkActive in perksActive)
            {
                var activePerk =
                    specialSymbolGroups.FirstOrDefault(arg => arg.SubType == perkActive);
                if (activePerk == null)
                {
                    continue;
                }

                var actions = new List<AbstractAction>();
                switch (activePerk.SubType)
                {
                    case "credits":
                        if (activePerk.Positions == null)
                        {
                            // continue moves to the next perk in the outer loop, so a perk without
                            // positions adds no group at all.
                            continue;
                        }
                        if (onlyAnimation)
                        {
                            actions.Add(ActivatePerkAnimation(activePerk.SubType));
                            // The pre-animation starts 1200 ms into this branch, while the
                            // character animation runs alongside it from the start.
                            actions.Add(new SequenceAction(new EmptyIntervalAction(1200),
                                ActivatePerkPreAnimation(activePerk.SubType, activePerk.Positions,
                                    activePerk.CollectCount ?? 0)));
                        }
                        else
                        {
                            actions.Add(BuildPrizeCollectionAnimation(activePerk.Positions.ToList(),
                                activePerk.PositionsWin.ToList()));
                        }

                        break;
                    case "multiplier":
                        if (onlyAnimation)
                        {
                            // Multiplier never checks Positions; its actions only use
                            // CollectCount. A missing count becomes 0, which makes the collection
                            // an empty action.
                            actions.Add(ActivatePerkPreAnimation(activePerk.SubType, activePerk.Positions, activePerk.CollectCount ?? 0));
                        }
                        else
                        {
                            actions.Add(BuildMultiplierCollectionAnimation(activePerk.CollectCount ?? 0));
                        }
                        break;
                    case "extraWilds":
                        if (activePerk.Positions == null)
                        {
                            continue;
                        }
                        actions.Add(ActivatePerkAnimation(activePerk.SubType));
                        // In parallel with the character animation: a 1500 ms wait, the symbol
                        // replacement on each position, then the indicator pre-animation.
                        actions.Add(new SequenceAction(new EmptyIntervalAction(1500),
                            BuildExtraWildPrizes(activePerk.SymbolId ?? 0, activePerk.Positions),
                            ActivatePerkPreAnimation(activePerk.SubType, activePerk.Positions,
                                activePerk.CollectCount ?? 0)));

                        break;
                    case "extraScatter":
                        if (activePerk.Positions == null)
                        {
                            continue;
                        }
                        actions.Add(ActivatePerkAnimation(activePerk.SubType));
                        // Both extra scatter branches wait 2000 ms, so the indicators and the
                        // symbol replacement start together, alongside the character animation.
                        actions.Add(new SequenceAction(new EmptyIntervalAction(2000),
                            ActivatePerkPreAnimation(activePerk.SubType, activePerk.Positions,
                                activePerk.CollectCount ?? 0)));
                        actions.Add(new SequenceAction(new EmptyIntervalAction(2000), BuildExtraScatters(activePerk.SymbolId ?? 0, activePerk.Positions)));

                        break;
                    case "wildReel":
                        if (activePerk.Positions == null)
                        {
                            continue;
                        }

                        actions.Add(ActivatePerkPreAnimation(activePerk.SubType, activePerk.Positions,
                            activePerk.CollectCount ?? 0));
                        break;
                }

                groupActions.Add(new ParallelAction(actions));
            }

            return !groupActions.Any() ? new EmptyIntervalAction(0) : new SequenceAction(groupActions);
        }


        /// <summary>
        /// Flies the prize scene from each credited symbol to the win holder, one position after
        /// another. positions and winPerPosition are paired by index, so winPerPosition needs an
        /// entry for every position. The running total starts at the sum of TotalJackPotWin over
        /// WinLineSumWin groups plus the first JackPotWin group's value. Each landing adds that
        /// position's win: a start of 5 with wins {2, 3} passes 7, then 10.
        /// </summary>
        public AbstractAction BuildPrizeCollectionAnimation(List<int?> positions, List<double?> winPerPosition)
        {
            if (positions == null || winPerPosition == null)
                return new EmptyIntervalAction();

            var specialSymbolInfos = GetSpecialSymbolsByMarker(CurrentResponse, "WinLineSumWin")?.ToList();
            double specialSymbolJackPotWinSum =
                GetSpecialSymbolsByMarker(CurrentResponse, "JackPotWin")?.FirstOrDefault()?.TotalJackPotWin ?? 0d;
            var winLineSumWin = (specialSymbolInfos?.Sum(arg => arg.TotalJackPotWin) ?? 0d) + specialSymbolJackPotWinSum;
            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() => { _fadeReelsProvider.EnableFade(false); }));
            for (var position = 0; position < positions.Count; position++)
            {
                var positionActions = new List<AbstractAction>();

                var pos = positions[position] ?? 0;

                double posWin = winPerPosition[position] ?? 0;

                // Line and reel come from the engine's position mapping. The first stopped entity
                // in that cell is animated and gives the flight's start point.
                var line = _reelEngine.GetLineByPosition(pos);
                var reelNumber = _reelEngine.GetReelByPosition(pos);

                var stopEntity =
                    _reelEngine.GetReelStopedEntities(reelNumber, line, true).FirstOrDefault();
                // Start point: the entity's position plus half a symbol (its centre), shifted by
                // the animated icon holder's position.
                var screenPos = stopEntity.Get<PulseVector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) +
                                GetStartPositionOffset();
                // End point: the win holder relative to the slot node's first child, divided by
                // that node's scale to get its local units. For example, a difference of (400,
                // 200) at scale 2 gives (200, 100).
                var worldPos = _winHolder.GetWorldPosition() -
                               _gameResourceProvider.SlotNode.Children[0]
                                   .GetWorldPosition();
                
                var interpolator = new InterpolateIntervalAction<PulseVector2D>
                {
                    Duration = 450,
                    StartValue = screenPos +
                                 _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
                    EndValue = new PulseVector2D(worldPos.X / _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale.X, 
                        worldPos.Y / _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale.Y),
                    InterpolateFunction = PulseVector2D.LinearInterpolation
                };
                interpolator.ValueChange += newPosition => { _prizeScene.TransformModel.Position = newPosition; };


                // Stopping the sound before playing restarts it, so consecutive collections each
                // play from the start.
                positionActions.Add(new FuncIntervalAction(() =>
                {
                    const string soundType = "collect";
                    _reelsSoundModel.GetSoundInstance(soundType)?.Stop();
                    _reelsSoundModel.GetSoundInstance(soundType)?.Play();
                    _reelEngine.StartAnimation(stopEntity, "collect");
                    _upperNode.DrawOrder = _bottomNode.DrawOrder + 1;
                    _prizeScene.Visible = true;
                    _prizeScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));
                positionActions.Add(new ParallelIntervalAction(interpolator));
                positionActions.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StopAnimation(stopEntity, "collect");
                    _animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    // The running total lives in the closure and grows when this step runs, not
                    // when the action is built.
                    winLineSumWin += posWin;

                    // Updated only during free spins and not on the spin that starts them.
                    // AddCurrentWin receives the free spins total minus this spin's win, the
                    // running sum, and 600.
                    if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo?.Event != "started")
                    {
                        TotalWinController.AddCurrentWin(
                            CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin,
                            winLineSumWin, 600);
                    }
                }));
                // Resets the flying scene's animation state, scale and visibility so the next
                // position starts from the default.
                positionActions.Add(new FuncIntervalAction(() =>
                {
                    _upperNode.DrawOrder = 0;
                    _prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _prizeScene.TransformModel.Scale = new PulseVector2D(1, 1);
                    _prizeScene.Visible = false;
                }));
                positionActions.Add(new EmptyIntervalAction(600));
                actions.Add(new SequenceAction(positionActions));
            }
            return !actions.Any() ? new EmptyIntervalAction(0) : new SequenceAction(actions);
        }

        /// <summary>
        /// Half the symbol size, which turns an entity position into its centre; a 200 by 180
        /// symbol gives (100, 90). The method is virtual, so a subclass can move the flight start.
        /// </summary>
        protected virtual PulseVector2D GetStartPositionOffset()
        {
            return new PulseVector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f,
                _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
        }

        /// <summary>
        /// Replaces the stopped symbol at each position with symbolId through an overlay entity.
        /// The overlay is created at build time with the old entity's position and hidden; when run
        /// it is registered and shown while the old one hides. After the show duration (negative
        /// values clamp to 0), the old entity takes the new drawable, the overlay is removed, and
        /// the entity cache is replaced. Positions without a stopped entity are skipped.
        /// </summary>
        public AbstractAction BuildExtraWildPrizes(int symbolId, IList<int?> positions)
        {
            if (positions == null || !positions.Any()) return new EmptyIntervalAction();

            var actions = new List<AbstractAction>();
            var iconNodeIndex = _reelEngine.EntityEngine.GetComponentIndex("IconNode");
            int counter = 1;
            foreach (var position in positions)
            {
                var positionActions = new List<AbstractAction>();
                var reel = _reelEngine.GetReelByPosition(position ?? 0);
                var line = _reelEngine.GetLineByPosition(position ?? 0);

                var reelStopedEntities = _reelEngine.GetReelStopedEntities(position ?? 0, true);
                var entity = reelStopedEntities.FirstOrDefault();
                if (entity == null) continue;

                var newEntity = _reelEngine.CreateEntity(reel, line, symbolId, _iconResourceProvider, "ExtraSymbol");

                var posOffset = _reelEngine.InternalConfig.ReelsOffset[reel];
                newEntity.AddComponent("Position",
                    entity.Get<PulseVector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")));
                newEntity.AddComponent("Visible", false);

                positionActions.Add(new FuncIntervalAction(() =>
                {
                    newEntity.Register();
                    newEntity.AddComponent("Visible", true);
                    _reelEngine.StartAnimation(newEntity, "show");
                    _reelEngine.StartAnimation(entity, "hide");
                    const string soundType = "appear";
                    _reelsSoundModel.GetSoundInstance(soundType)?.Stop();
                    _reelsSoundModel.GetSoundInstance(soundType)?.Play();
                    var iconNode = newEntity.Get<Node>(iconNodeIndex);
                    // The credits text is written on the overlay now and on the old entity later,
                    // so the value stays visible after the overlay is removed.
                    UpdateTextOnIcon(iconNode, position ?? 0);
                }));
                positionActions.Add(new EmptyIntervalAction(Math.Max(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "show"), 0)));
                positionActions.Add(new FuncIntervalAction(() =>
                {
                    entity.AddComponent("DrawableIndex", symbolId);
                    _reelEngine.StopAnimation(entity, "hide");
                }));
                positionActions.Add(new FuncIntervalAction(() =>
                {
                    var iconNode = entity.Get<Node>(iconNodeIndex);
                    UpdateTextOnIcon(iconNode, position ?? 0);
                    newEntity.AddComponent("Visible", false);
                    newEntity.Unregister();
                }));
                positionActions.Add(
                    new UpdateEntityCacheAction(_container, entity, UpdateEntityCacheMode.Replace,
                        UpdateEntityCacheMode.Replace));

                // A 150 ms gap between positions staggers the replacements.
                positionActions.Add(new EmptyIntervalAction(150));
                counter++;


                actions.Add(new SequenceAction(positionActions));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Writes the credits win for a position onto an icon's labels. pos is looked up in the
        /// credits perk's Positions, and the value at the same index in PositionsWin is formatted.
        /// Nothing changes without a credits perk or when pos is not listed.
        /// </summary>
        public void UpdateTextOnIcon(Node iconNode, int pos)
        {
            var perkCredits = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedPerk")?.Where(arg => arg.SubType == "credits")?.FirstOrDefault();
            if (perkCredits == null)
                return;
            int index = perkCredits.Positions.IndexOf(pos);
            if (index == -1)
                return;
            double innerWin = perkCredits.PositionsWin[index] ?? 0;
            var textRenderers = iconNode.FindAllById<BitmapTextNode>("icon_txt");
            if (textRenderers != null && textRenderers.Any())
            {
                foreach (var textRenderer in textRenderers)
                {
                    var text = Game130HelperComponent.Format(innerWin, 3);
                    // Zero decimals followed by a space are removed together with the dot and
                    // space. For example, a formatted "12.00 K" becomes "12K", while "1.50 K"
                    // stays as it is.
                    var t2 = text.Replace(".0 ", "");
                    t2 = t2.Replace(".00 ", "");
                    t2 = t2.Replace(".000 ", "");
                    t2 = t2.Replace(". ", "");
                    textRenderer.Text = t2;
                }
            }
        }

        /// <summary>
        /// Extra scatters reuse the overlay replacement of extra wilds, with their own symbol id.
        /// </summary>
        public AbstractAction BuildExtraScatters(int symbolId, IList<int?> positions)
        {
            return BuildExtraWildPrizes(symbolId, positions);
        }

        /// <summary>
        /// Returns a fixed strip of 13 symbol ids, the same for every reel. An active credits perk
        /// selects the variant with 14 where the other has 22.
        /// </summary>
        protected int[] GenerateReelBasedOnResponse(int reel)
        {
            var activeCreditsPerk = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedPerk").Any(arg =>
                arg.SubType == "credits");
            if (activeCreditsPerk)
            {
                return new[] { 2, 14, 14, 2, 2, 14, 14, 2, 2, 14, 14, 14, 2 };
            }

            return new[] { 2, 22, 22, 2, 2, 22, 22, 2, 2, 22, 22, 22, 2 };
        }

        /// <summary>
        /// When run, overwrites the spun strip of each listed reel (null counts as reel 0) with the
        /// generated strip and writes the array back to the icon enumerator. The wildReel position
        /// itself is the reel index.
        /// </summary>
        public AbstractAction BuildWildReelPerk(IList<int?> positions)
        {
            if (positions == null || !positions.Any()) return new EmptyIntervalAction();

            return new FuncIntervalAction(() =>
            {
                var reels = _iconEnumerator.GetSpinedReels();
                foreach (var position in positions)
                {
                    reels[position ?? 0] = GenerateReelBasedOnResponse(position ?? 0);
                }

                _iconEnumerator.SetSpinedReels(reels);
            });
        }


        /// <summary>
        /// Flies the multiplier value from the bar's holder to the win holder. Values within 0.1 of
        /// 1 or of 0 are skipped: 1.05 gives an empty action, while 2 proceeds. With a total win
        /// under 0.1, the character animates for 1000 ms and returns to static, with no flight or
        /// total update.
        /// </summary>
        public AbstractAction BuildMultiplierCollectionAnimation(double multiplier)
        {

            if (Math.Abs(multiplier - 1) < 0.1 || Math.Abs(multiplier) < 0.1) return new EmptyIntervalAction();
            
            var bar = _root.FindById("bar");

            var actions = new List<AbstractAction>();
            var perk = bar.FindById(Game130HelperComponent.GetPerkIdFromName("multiplier"));
            if (perk == null) return new EmptyIntervalAction();
            if (Math.Abs(CurrentResponse.TotalWin) < 0.1)
            {
                return new SequenceAction(ActivatePerkAnimation("multiplier"), new EmptyIntervalAction(1000), StopPerkAnimation("multiplier"));
            }
            actions.Add(new FuncIntervalAction(() => { _fadeReelsProvider.EnableFade(false); }));
            actions.Add(new FuncIntervalAction(() =>
            {
                Node character = perk.FindById("character");
                character.StateMachine.SendEvent(new ParamEvent<String>("character_anim"));
            }));
            var multiplierNode = _root.FindById(Game130HelperComponent.GetPerkIdFromName("multiplier"));
            var perkHolder = multiplierNode.FindById("MultiplierHolder");
            var worldPos = _winHolder.GetWorldPosition();
            // Start point is the holder's world position less half its bounding size; a 120 by 60
            // holder at (500, 300) gives (440, 270). The value is fixed when the action is built.
            var from = new PulseVector2D(perkHolder.GetWorldPosition()) -
                       new PulseVector2D((float)(perkHolder.BoundingRect.Width / 2f), (float)(perkHolder.BoundingRect.Height / 2f));

            var duration = 600;
            
            var interpolator = new InterpolateIntervalAction<PulseVector2D>
            {
                Duration = duration,
                StartValue = from,
                EndValue = new PulseVector2D(worldPos.X / _root.Children[0].TransformModel.Scale.X, worldPos.Y / _root.Children[0].TransformModel.Scale.Y),
                InterpolateFunction = PulseVector2D.LinearInterpolation
            };
            interpolator.ValueChange += pos => { _multiplierScene.TransformModel.Position = pos; };

            // character_anim was sent in the step before; ActivatePerkAnimation then switches to
            // character_anim2 and leaves it running.
            actions.Add(ActivatePerkAnimation("multiplier"));
            actions.Add(new FuncIntervalAction(() =>
            {
                // ToString without a format uses the current culture, so 2.5 may be shown with a
                // comma as decimal separator.
                _multiplierScene.FindById<TextRendererNode>("icon_txt").Text = multiplier.ToString();
                _multiplierScene.TransformModel.Position = new PulseVector2D(perkHolder.GetWorldPosition()) -
                                                           new PulseVector2D((float)(perkHolder.BoundingRect.Width / 2f),
                                                               (float)(perkHolder.BoundingRect.Height / 2f));
                _multiplierScene.Visible = true;
                _multiplierScene.StateMachine?.SendEvent(new ParamEvent<string>("anim"));
                _upperNode.DrawOrder = _bottomNode.DrawOrder + 1;
            }));
            actions.Add(new ParallelIntervalAction(interpolator));
            
            actions.Add(new FuncIntervalAction(() =>
            {
                // The total is updated only on a free spins response, as in the credits path; a
                // regular spin has no FreeSpinsInfo.
                if (CurrentResponse.IsFreeSpins)
                {
                    TotalWinController.AddCurrentWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin, CurrentResponse.TotalWin, 600);
                }

                // Resets draw order, animation, visibility and position so the multiplier scene is
                // back at its default for the next spin.
                _upperNode.DrawOrder = 0;
                _multiplierScene.StateMachine?.SendEvent(new ParamEvent<string>("default"));
                _multiplierScene.Visible = false;
                _multiplierScene.TransformModel.Position = new PulseVector2D();
            }));
            actions.Add(new EmptyIntervalAction(600));
            // Nodes, the start point and the interpolator are resolved above at build time; only
            // the sequence itself is wrapped in a LazyAction.
            return new LazyAction(() => new SequenceAction(actions));
        }

        
    
        /// <inheritdoc />
        protected override void Deinitialize()
        {
            // Removes the reel direction handler so the engine stops calling into this component
            // after teardown, then lets the base class finish.
            if (_reelEngine != null)
            {
                _reelEngine.ReelDirectionChanged -= ReelEngineOnReelDirectionChanged;
            }

            base.Deinitialize();
        }
    }
}
