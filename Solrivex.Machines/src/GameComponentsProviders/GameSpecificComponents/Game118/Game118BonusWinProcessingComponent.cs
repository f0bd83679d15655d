/*
 * Adds bonus-feature behaviour to a slot game by wrapping the enter actions of the shared game
 * state machine, running its own steps before or after whatever action each state already had.
 * Entering Accelerate resets the bonus egg and removes overlay wild entities. Entering Stop
 * animates each reel cell that shows symbol 14. Entering Animation, ShortWinLines and RegularSpins
 * reads the current response's UpdateSpin special symbol groups and, by subtype, updates the total
 * win display, flies the bonus egg to the footer win holder, or reveals extra wilds on four reels.
 * Overlay entities tagged ExtraWild that are created during a spin are removed by the Accelerate
 * hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.DefaultGame.GameComponentsProviders;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118
{
    public class Game118BonusWinProcessingComponent
    {

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected MultiSceneReelsEngine _reelEngine;
        protected IMultiSceneIconResourceProvider _iconResourceProvider;
        private ServiceContainer _container;
        private Node _gameNode;
        /// <summary>
        /// Resolved on first use from the container's ITotalWinControllerProvider and then cached
        /// in _totalWinController, so the provider need not be ready when the constructor runs.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                return _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller);
            }
        }

        protected ITotalWinController _totalWinController;
        private GameResourcesProvider _gameResourceProvider;
        private readonly IIconsSoundModel _iconsSoundModel;
        private Node _root;
        protected readonly IReelSoundModel _reelsSoundModel;
        private IBalanceUpdater _balanceUpdater;
        /// <summary>
        /// Number of extra-wild reel animation nodes (extra_wild_0 to extra_wild_3) and of per-reel
        /// action lanes built in ProcessExtraWilds.
        /// </summary>
        private const int EXTRA_WILD_REELS = 4;
        /// <summary>
        /// Game118s the bonus win processing component.
        /// </summary>
        /// <param name="container">Container.</param>
        public Game118BonusWinProcessingComponent (ServiceContainer container)
        {
            // Every dependency is resolved once here, so all the services it asks for must already
            // be registered in the container before this component is created.
            _container = container;

            _reelEngine = (MultiSceneReelsEngine)_container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _iconsSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            // _root and _gameResourceProvider both come from the same GameResourcesProvider, so
            // _root is the same node as _gameResourceProvider.SlotNode;
            // ProcessCreditsAndMultiplier relies on this when converting the egg's target
            // position.
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _gameResourceProvider = _container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            // Accelerate
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(RemoveActiveBonuses),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction());

            // Stop
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(ProcessWinAnimation));

            // Bonus
            _gameStateMachine.Animation.EnterAction = new SequenceAction(
                new LazyAction(() => ProcessBonusResults(false)),
                _gameStateMachine.Animation.EnterAction ?? new EmptyIntervalAction(),
                new SequenceAction(
                    new LazyAction(() => ProcessBonusResultsAfter(true))
                ));

            // ShortWinLine
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                new LazyAction(() => ProcessBonusResults(true)),
                _gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction(),
                new SequenceAction(
                    new LazyAction(() => ProcessBonusResultsAfter(false))));

            // Runs in parallel with the existing RegularSpins action rather than after it, so the
            // bonus update overlaps the normal spin handling.
            _gameStateMachine.RegularSpins.EnterAction = new ParallelAction(
                new LazyAction(() => CombinatedStateForRegularSpins()),
                _gameStateMachine.RegularSpins.EnterAction ?? new EmptyIntervalAction());

            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // Wraps Accelerate a second time, so the full order becomes: reset the egg, then the
            // original Accelerate action, then remove the ExtraWild overlay entities.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(_gameStateMachine.Accelerate.EnterAction, new LazyAction(ClearEntitiesByFilter));
        }

        /// <summary>
        /// Resets the bonus egg to its initial states and shows it.
        /// </summary>
        /// <returns>The reset action.</returns>
        protected virtual AbstractAction RemoveActiveBonuses()
        {
            // Sends both default_0 and default_1 so the egg node's state machine gets both reset
            // events, then makes it visible again after ProcessCreditsAndMultiplier has hidden it.
            return new FuncIntervalAction(() =>
            {
                Node eggNode = _gameNode.FindById("bonus_egg");
                eggNode.StateMachine.SendEvent(new ParamEvent<string>("default_0"));
                eggNode.StateMachine.SendEvent(new ParamEvent<string>("default_1"));
                eggNode.Visible = true;
            });
        }

        private AbstractAction CombinatedStateForRegularSpins()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            // When the response closes a free-spins round, nothing is queued here; in that case
            // the Animation hook takes over the credit and multiplier handling instead.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                return new EmptyIntervalAction();

            // Passing true makes ProcessBonusResults handle the credit, multiplier and free-game
            // subtypes and skip extra wilds. The 2000 ms gap lets the total win update before the
            // egg flight and win increment in ProcessBonusResultsAfter.
            actions.Add(new LazyAction(() => ProcessBonusResults(true)));
            actions.Add(new EmptyIntervalAction(2000));
            actions.Add(new LazyAction(() => ProcessBonusResultsAfter(false)));

            return new SequenceAction(actions);
        }

        protected virtual AbstractAction ProcessWinAnimation()
        {
            var actions = new List<AbstractAction>();

            // The zero-length action keeps the ParallelAction non-empty when no matching cell is
            // found or ViewReels is missing.
            actions.Add(new EmptyIntervalAction(0));

            var featureGroups = GetFeatureSymbols();

            if (_gameStateMachine.CurrentResponse.ViewReels == null)
                return new ParallelAction(actions);
            

            // ViewReels is indexed [reel][line]; only cells whose value is 14 are animated, and
            // only the first stopped entity in a cell is used.
            for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
            {
                for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
                {
                    int val = _gameStateMachine.CurrentResponse.ViewReels[i][j];
                    if (val != 14) continue;
                    var entity = _reelEngine.GetStopedEntities(i, j, true).FirstOrDefault();
                    if (entity == null)
                    {
                        continue;
                    }
                    // The duration is read while the action is being built, so the wait matches
                    // the "anim" length of that entity at this moment.
                    int animDuration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim");
                    var sound = _iconsSoundModel.GetIconSound(14);
                    // Each cell runs start, wait, stop in sequence: after the wait the animation
                    // stops, the icon node returns to "default", and the icon 14 sound stops.
                    // Stopping the sound before Play restarts it rather than layering a second
                    // instance.
                    actions.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StartAnimation(entity, "anim");
                            sound.Stop("");
                            sound.Play("");
                        }),
                        new EmptyIntervalAction(animDuration),
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StopAnimation(entity, "anim");
                            Node node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            sound.Stop("");
                        })
                    ));
                }
            }

            // All cell animations run in parallel, so the Stop step lasts as long as the longest
            // symbol-14 animation.
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Never returns null: a missing response, a null group list or an empty one all give an
        /// empty list. Only groups whose Type is "UpdateSpin" are returned.
        /// </summary>
        protected virtual List<SpecialSymbolGroup> GetFeatureSymbols() {
            var currentResponse = _gameStateMachine.CurrentResponse;
            if (currentResponse?.SpecialSymbolGroups==null || !currentResponse.SpecialSymbolGroups.Any()) {
                return new List<SpecialSymbolGroup>();
            }
            var featureGroups = currentResponse.SpecialSymbolGroups.Where(arg => arg.Type == "UpdateSpin");
            return featureGroups.ToList();
        }

        /// <summary>
        /// Processes the bonus results.
        /// </summary>
        /// <returns>The symbols.</returns>
        protected virtual AbstractAction ProcessBonusResults(bool isFromShortWinLines)
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            var featureGroups = GetFeatureSymbols();
            // Early exit also guarantees that SpecialSymbolGroups is non-null below, which the
            // balance helpers need because they call Where on the list they receive.
            if (featureGroups == null || !featureGroups.Any()) return new SequenceAction(actions);

            foreach(SpecialSymbolGroup specialSymboleGroup in featureGroups)
            {
                if(specialSymboleGroup == null) continue;
                // isFromShortWinLines picks which subtypes act: true (ShortWinLines, RegularSpins)
                // handles credit and multiplier plus both free-game subtypes; false (Animation)
                // handles extraWild, and credit or multiplier only when a free-spins round has
                // just finished.
                switch (specialSymboleGroup.SubType)
                {
                    case "multiplier":
                    case "credit":
                        if (isFromShortWinLines
                            || (_gameStateMachine.CurrentResponse.IsFreeSpins
                                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"))
                        {
                            // The full SpecialSymbolGroups list is passed, not the filtered
                            // UpdateSpin list, and the helper picks the first group with a
                            // qualifying subtype. One balance update is queued for each matching
                            // group.
                            actions.Add(UpdateBalanceBeforeAnimation(_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.ToList()));
                        }
                        break;
                    case "freeGame":
                        if (!isFromShortWinLines) break;
                        actions.Add(UpdateBalanceBeforeAnimation(_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.ToList()));
                        // UnlockBalance is called right away while the action list is being built,
                        // not when the sequence reaches this point; only the 500 ms pause is
                        // queued.
                        _balanceUpdater.UnlockBalance();
                        actions.Add(new EmptyIntervalAction(500));
                        break;
                    case "freeGameAdd":
                        if (!isFromShortWinLines) break;
                        actions.Add(UpdateBalanceBeforeAnimation(_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.ToList()));
                        _balanceUpdater.UnlockBalance();
                        actions.Add(new EmptyIntervalAction(500));
                        break;
                    case "extraWild":
                        if (isFromShortWinLines) break;
                        actions.Add(UpdateBalanceBeforeAnimation(_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.ToList()));
                        // The extra-wild reveal is queued after the balance update, so the shown
                        // win is adjusted before the wilds appear.
                        actions.Add(ProcessExtraWilds(featureGroups));
                        break;
                }
            }
            return new SequenceAction(actions);
        }

        protected virtual AbstractAction ProcessBonusResultsAfter(bool isFromAnimation = false)
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            var featureGroups = GetFeatureSymbols();
            if (featureGroups == null || !featureGroups.Any())
                return new SequenceAction(actions);
            // When called from Animation (isFromAnimation true), work happens only if the response
            // ends a free-spins round; otherwise the ShortWinLines or RegularSpins path handles
            // it.
            if (isFromAnimation && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished"))
                return new SequenceAction(actions);

            foreach(SpecialSymbolGroup specialSymboleGroup in featureGroups)
            {
                if(specialSymboleGroup == null) continue;
                // Only credit, multiplier and extraWild have an after-step; freeGame and
                // freeGameAdd were fully handled in ProcessBonusResults.
                switch (specialSymboleGroup.SubType)
                {
                    case "multiplier":
                    case "credit":
                        actions.Add(ProcessCreditsAndMultiplier(_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.ToList()));
                        break;                
                    case "extraWild":
                        actions.Add(ProcessExtraWildsAfter(_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.ToList()));
                        break;

                }
            }
            return new SequenceAction(actions);
        }

        protected virtual AbstractAction ClearEntitiesByFilter()
        {
            return new FuncIntervalAction(() =>
            {
                // The "ExtraWild" filter is the same tag given to the overlay entities created in
                // ProcessExtraWilds, so this removes exactly those overlays.
                _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "ExtraWild");
            });
        }

        /// <summary>
        /// Gets the extra wild animation nodes of the reels.
        /// </summary>
        /// <returns>The extra wild animation nodes.</returns>
        protected List<Node> GetExtraWildsReelsAnimations()
        {
            var extraWildAnimationReels = new List<Node>();
            // The list index equals the node suffix, so index i always refers to extra_wild_i;
            // ProcessExtraWilds depends on this order.
            for (int i = 0; i < EXTRA_WILD_REELS; i++)
            {
                extraWildAnimationReels.Add(_gameNode.FindById("extra_wild_" + i));
            }
            return extraWildAnimationReels;
        }

        /// <summary>
        /// Updates the balance before animation in case free games or extra ball credit.
        /// </summary>
        /// <returns>The balance before animation.</returns>
        protected virtual AbstractAction UpdateBalanceBeforeAnimation(List<SpecialSymbolGroup> featureGroups) {

            var actions = new List<AbstractAction>();
            // The first group with any of the five bonus subtypes supplies TotalJackPotWin,
            // whichever group triggered the call.
            var featureSymbols = featureGroups.Where(arg => arg.SubType == "credit" || arg.SubType == "multiplier" || arg.SubType == "freeGame" || arg.SubType == "freeGameAdd" || arg.SubType == "extraWild")?.FirstOrDefault();

            if (featureSymbols == null)
                return new EmptyIntervalAction();
            
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            
            // A missing TotalJackPotWin counts as 0, so in the non-free-spins branch no total win
            // is shown.
            double symbolsWin = featureSymbols.TotalJackPotWin.GetValueOrDefault();

            double prevWin = symbolsWin;

            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free") {
                prevWin = Math.Max(response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - prevWin, 0);
            }

            actions.Add(new FuncIntervalAction(() =>
            {
                // Clamped at zero. Example: TotalWin 50 and symbolsWin 20 give totalWin 30; in an
                // ongoing free-spins round with FreeSpinsInfo.TotalWin 200 this calls
                // AddTotalWin(170, 20, 600). This branch expects FreeSpinsInfo.TotalWin to have a
                // value.
                var totalWin = Math.Max(response.TotalWin - symbolsWin, 0);
                if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started") {
                    TotalWinController.AddTotalWin(response.FreeSpinsInfo.TotalWin.Value - totalWin, symbolsWin, 600);
                } else {
                    if (symbolsWin != 0) TotalWinController.ShowTotalWin(symbolsWin, 600);
                }
            }));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Processes the credits and multiplier.
        /// </summary>
        /// <returns>The credits and multiplier.</returns>
        /// <param name="featureGroups">Feature groups.</param>
        protected virtual AbstractAction ProcessCreditsAndMultiplier(List<SpecialSymbolGroup> featureGroups)
        {
            var actions = new List<AbstractAction>();
            // Only the first credit or multiplier group is used; its TotalJackPotWin is later
            // subtracted from the response total to get the win before the bonus.
            var featureSymbols = featureGroups.Where(arg => arg.SubType == "credit" || arg.SubType == "multiplier")?.FirstOrDefault();
            if (featureSymbols == null)
                return new EmptyIntervalAction();
            
            ISpinResponse response = _gameStateMachine.CurrentResponse;

            Node bottomNode = _gameNode.FindById("hudMovingNode");
            Node upperNode = _gameNode.FindById("contestMovingNode");
            Node footer_total_win_holder = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            Node TotalWinHolder = footer_total_win_holder.FindById("TotalWinHolder");
            Node animNode = footer_total_win_holder.FindById("glowAnimation");

            Node eggHolder = _gameNode.FindById("bonus_egg");
            Node eggBounds = (_gameNode.FindById("bonus_egg")).FindById("bounds");
            // Set while the action is being built, so the egg is drawn above other nodes before
            // the flight starts and stays so until RemoveActiveBonuses runs.
            eggHolder.DrawOrder = 100000;
            // The target is the footer win holder's position relative to SlotNode's first child,
            // pulled back by two thirds of the egg bounds so the egg lands roughly centred on it.
            // Example: holder at (900, 50), child at (100, 0), bounds 150 by 75 give (700, 0).
            Vector2D targetPosition = TotalWinHolder.GetWorldPosition() - _gameResourceProvider.SlotNode.Children[0].GetWorldPosition() - new Vector2D(eggBounds.BoundingRect.Width / 1.5f, eggBounds.BoundingRect.Height / 1.5f);

            // Saved so the egg can be put back in its slot after the flight.
            Vector2D originalHolderPosition = eggHolder.TransformModel.Position;

            int transitionDuration = 600;

            var translation = new InterpolateIntervalAction<Vector2D>
            {
                Duration = transitionDuration,
                StartValue = new Vector2D(eggHolder.GetWorldPosition()),
                EndValue = new Vector2D(targetPosition.X / _root.Children[0].TransformModel.Scale.X, targetPosition.Y / _root.Children[0].TransformModel.Scale.Y),
                InterpolateFunction = Vector2D.LinearInterpolation
            };

            // The egg is looked up by id on every step and only its position is changed; the
            // interpolation itself does not move any node.
            translation.ValueChange += (Vector2D pos) =>
            {
                _gameNode.FindById("bonus_egg").TransformModel.Position = pos;
            };

            actions.Add(new FuncIntervalAction(() =>
            {
                // Raising upperNode above bottomNode for the flight is undone at the end of the
                // sequence by putting it one below bottomNode.
                upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                eggHolder.StateMachine?.SendEvent(new ParamEvent<string>("flyAnim"));
            }));

            // The eggFly sound is stopped and replayed at the start of the 600 ms translation so
            // each flight starts the sound from the beginning.
            actions.Add(new ParallelAction(
                translation,
                new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("eggFly")?.Stop("");
                    _reelsSoundModel.GetSoundInstance("eggFly")?.Play("");
                })
            ));

            actions.Add(new FuncIntervalAction(() =>
            {
                // Runs after the egg arrives, so the win display changes when the egg reaches the
                // footer. Ongoing free spins add to the running total from the pre-bonus win;
                // otherwise the full TotalWin is shown, if non-zero.
                var prevWin = response.TotalWin - featureSymbols.TotalJackPotWin.Value;
                if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started") {
                    TotalWinController.AddTotalWin(response.FreeSpinsInfo.TotalWin.Value, prevWin, 600);
                } else {
                                    if (response.TotalWin != 0) TotalWinController.ShowTotalWin(response.TotalWin, 600);
                }
                animNode?.StateMachine?.SendEvent(new ParamEvent<string>("anim"));
                
                // The balance is unlocked here, and outside free spins balance updates resume;
                // during free spins they stay held.
                _balanceUpdater.UnlockBalance();

                if (!response.IsFreeSpins)
                    _balanceUpdater.ResumeUpdate(true);
            }));

            // Matches the 600 ms win count-up and glow before the egg is hidden.
            actions.Add(new EmptyIntervalAction(600));

            // Resets the egg in place while it is invisible; RemoveActiveBonuses then returns it
            // to its default states and shows it again.
            actions.Add(new FuncIntervalAction(() =>
            {
                eggHolder.Visible = false;
                eggHolder.TransformModel.Position = originalHolderPosition;
                eggHolder.StateMachine?.SendEvent(new ParamEvent<string>("default"));
                upperNode.DrawOrder = bottomNode.DrawOrder - 1;
            }));

            actions.Add(RemoveActiveBonuses());

            if (actions.Count == 0)
                return new EmptyIntervalAction();
            else
                return new SequenceAction(actions);
        }


        /// <summary>
        /// Pocesses the extra wilds just after appereance.
        /// </summary>
        /// <returns>The extra wilds after.</returns>
        /// <param name="featureGroups">Feature groups.</param>
        protected virtual AbstractAction ProcessExtraWildsAfter(List<SpecialSymbolGroup> featureGroups)
        {
            var actions = new List<AbstractAction>();
            // Only the first extraWild group is used; its TotalJackPotWin is subtracted to find
            // the win before the wilds.
            var featureSymbols = featureGroups.Where(arg => arg.SubType == "extraWild")?.FirstOrDefault();
            if (featureSymbols == null)
                return new EmptyIntervalAction();
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            // Same win update and balance release as the credit path, but with no egg flight,
            // followed by a 300 ms pause.
            actions.Add(new FuncIntervalAction(() =>
            {
                var prevWin = response.TotalWin - featureSymbols.TotalJackPotWin.Value;
                if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started") {
                    TotalWinController.AddTotalWin(response.FreeSpinsInfo.TotalWin.Value, prevWin, 600);
                } else {
                    if (response.TotalWin != 0) TotalWinController.ShowTotalWin(response.TotalWin, 600);
                }

                _balanceUpdater.UnlockBalance();

                if(!_gameStateMachine.CurrentResponse.IsFreeSpins)
                    _balanceUpdater.ResumeUpdate(true);
            }));

            actions.Add(new EmptyIntervalAction(300));
            if (actions.Count == 0)
                return new EmptyIntervalAction();
            else
                return new SequenceAction(actions);
        }

        protected virtual AbstractAction ProcessExtraWilds(List<SpecialSymbolGroup> featureGroups)
        {
            var actions = new List<AbstractAction>();
            var featureSymbols = featureGroups.Where(arg => arg.SubType == "extraWild")?.FirstOrDefault();
            // Without positions there is nothing to reveal, so the method returns an empty action.
            if (featureSymbols == null || featureSymbols.Positions == null)
                return new EmptyIntervalAction();

            List<Node> extraWildsAnimationReels = GetExtraWildsReelsAnimations();
            var reelActions = new List<AbstractAction>();
            var eitherActionsList = new List<List<AbstractAction>>();

            for (var i = 0; i < EXTRA_WILD_REELS; i++)
            {
                int closure = i;
                // Each reel lane replays the length of its node's line_0 enter action when that is
                // an interval action, and falls back to 666 ms otherwise.
                var lineDuration = (extraWildsAnimationReels[closure].StateMachine?.FindStateById("line_0").EnterAction as AbstractIntervalAction)?.Duration ?? 666;
                reelActions.Add(new SequenceAction(
                    new FuncIntervalAction(() => extraWildsAnimationReels[closure].StateMachine.SendEvent(new ParamEvent<string>("line_0"))),
                    new EmptyIntervalAction(lineDuration)
                ));
                eitherActionsList.Add(new List<AbstractAction>());

            }

            foreach (var pos in featureSymbols.Positions)
            {
                if (pos == null) continue;
                int reelLine = _reelEngine.GetLineByPosition(pos.Value);
                int reel = _reelEngine.GetReelByPosition(pos.Value);
                var stoppedEntities = _reelEngine.GetStopedEntities(reel, reelLine, true);
                int delay = 125;
                switch(reelLine)
                {
                    case 0:
                        delay = 125;
                        break;
                    case 1:
                        delay = 297;
                        break;
                    case 2:
                        delay = 459;
                        break;
                }

                foreach(var entity in stoppedEntities)
                {
                    var entityProcessingActions = new List<AbstractAction>();

                    Entity newEntity = _reelEngine.CreateEntity(reel, reelLine, 14,  _iconResourceProvider, "ExtraWild");
                    Vector2D dimension = _reelEngine.InternalConfig.ReelsOffset[reel];
                    newEntity.AddComponent<Vector2D>("Position", new Vector2D((_reelEngine.ReelConfig.SymbolSize.X * reel) + dimension.X, (_reelEngine.ReelConfig.SymbolSize.Y * reelLine) + dimension.Y));
                    newEntity.AddComponent<bool>("Visible", false);
                    entityProcessingActions.Add(new EmptyIntervalAction(delay));
                    entityProcessingActions.Add(new FuncIntervalAction(() =>
                    {
                        newEntity.Register();
                        newEntity.AddComponent<bool>("Visible", true);
                        _reelEngine.StartAnimation(newEntity, "show");
                    }));
                    entityProcessingActions.Add(new EmptyIntervalAction(1000));

                    // At 1000 ms into "show", the original entity's DrawableIndex is switched to
                    // 14, so the reel cell keeps the wild once the overlay is removed.
                    entityProcessingActions.Add(new FuncIntervalAction(() =>
                    {
                        entity.RemoveComponent("DrawableIndex");
                        entity.AddComponent<int>("DrawableIndex", 14);
                    }));

                    // Waits out whatever remains of the "show" animation after the first 1000 ms,
                    // never a negative time, then hides and unregisters the overlay.
                    entityProcessingActions.Add(new EmptyIntervalAction(Math.Max(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "show") - 1000, 0)));
                    entityProcessingActions.Add(new FuncIntervalAction(() =>
                    {
                        newEntity.AddComponent<bool>("Visible", false);
                        newEntity.Unregister();
                    }));

                    entityProcessingActions.Add(new UpdateEntityCacheAction(_container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));

                    // Reel r goes to lane r - 1, so extra-wild positions must lie on reels 1 to 4
                    // for the index to be within the four lanes.
                    eitherActionsList[reel - 1].Add(new SequenceAction(entityProcessingActions));
                }
            }

            for (int i = 0; i < EXTRA_WILD_REELS; i++)
            {
                var reelAction = reelActions[i];
                // A stack built from the list pops entries in reverse order, and the later Reverse
                // puts them back in order. With entries A and B the slots end up empty, A, B; with
                // more than three, only the last three are kept.
                var innerStack = new Stack<AbstractAction>(eitherActionsList[i]);
                if (innerStack.Count == 0)
                    innerStack.Push(new EmptyIntervalAction());
                var innerList = new List<AbstractAction>();
                for (int j = 0; j < 3; j++)
                {
                    AbstractAction toBePushed = new EmptyIntervalAction();
                    if (innerStack.Count > 0)
                    {
                        toBePushed = innerStack.Pop();
                    }
                    // Each slot pairs the reel's line_0 animation with one entity action, so every
                    // slot lasts at least the line duration and the reel's line animation plays
                    // once per slot.
                    innerList.Add(
                        new ParallelAction(reelAction,
                            new ParallelAction(
                                toBePushed
                            )));
                }

                innerList.Reverse();

                // Lanes start 150 ms apart (lane 2 starts at 300 ms) and run in parallel, so the
                // wilds appear reel by reel.
                actions.Add(new SequenceAction(
                    new EmptyIntervalAction(150 * i),
                    new SequenceAction(
                            innerList)));
            }

            return new ParallelAction(actions);
        }
    }
}
