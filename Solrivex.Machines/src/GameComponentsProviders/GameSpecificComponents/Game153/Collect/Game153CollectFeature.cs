/*
 * Builds the actions that animate a slot game's collect feature: a progress panel that switches
 * between credits, free-spins and inner modes; brick scenes that fly from quest positions to that
 * panel; reel icons that play a collect animation; and coin or free-spin icons that fly to the
 * panel while its counter counts up. Scene nodes are found by id once in the constructor and then
 * shared by every method. Most visible changes sit inside the returned actions, so they happen
 * only when those actions run. ChangeProgressPanelState is the exception: it updates
 * _isWithinInnerState as soon as it is called, and that flag decides whether a later Inners
 * request does anything. Coins gathered in the panel can then fly on to the footer's total-win
 * holder.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Api;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Collect {
    public class Game153CollectFeature : FlyActionHelper, IGame153CollectFeature {
        /// <summary>
        /// Panel modes a caller can request; ChangeProgressPanelState maps each to a state name on
        /// the selectCollect node.
        /// </summary>
        public enum Game153CollectType {
            Prize,
            FreeSpins,
            Inners
        }

        private readonly TextRendererNode _total;

        private readonly TextRendererNode _fgTxt;
        private readonly Node _hudHolder;
        private readonly Node _totalCollectHolder;
        private readonly Node _collectAnim;
        private readonly MultiSceneReelsEngine _reelsEngine;
        /// <summary>
        /// Starts true, so an Inners request made before any Prize or FreeSpins request returns an
        /// empty action.
        /// </summary>
        private bool _isWithinInnerState = true;
        private readonly Pulse.ServiceContainer _container;
        public Game153CollectFeature(Pulse.ServiceContainer container) : base(container) {

            var game = container.GetService<ISlotGame>();
            var slotsGame = game.GameNode;
            // The as-cast yields null if the provider is another type, and the null then flows
            // through ?. into _hudHolder.
            var footer = (container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)?.Footer;
            _hudHolder = footer?.FindById("TotalWinHolder");
            _totalCollectHolder = slotsGame.FindById("selectCollect");
            _collectAnim = slotsGame.FindById("CollectAnim");
            _container = container;
            _fgTxt = slotsGame.FindById<TextRendererNode>("fg_txt");
            // The hard cast throws InvalidCastException if the engine is not a
            // MultiSceneReelsEngine.
            _reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _total = slotsGame.FindById<TextRendererNode>("credits_txt");
        }

        /// <summary>
        /// Switches the panel to a new mode. Example: Prize without recovery returns a sequence
        /// that clears both texts, switches to "hide", pauses, then switches to "credits_show".
        /// With recovery it jumps straight to "credits" with no hide/show transition. A repeated
        /// Inners request while already in inner mode is skipped.
        /// </summary>
        public AbstractAction ChangeProgressPanelState(Game153CollectType collectType, bool recovery) {
            if (_isWithinInnerState && collectType == Game153CollectType.Inners) {
                return new EmptyIntervalAction();
            }

            var actions = new List<AbstractAction>();
            // Each branch overwrites this value, and the default branch sends any unlisted enum
            // value to "inner".
            var state = "default";
            switch (collectType) {
                case Game153CollectType.Prize:
                    // Runs when the method is called, not when the returned action plays, as does
                    // each flag update below.
                    _total.Text = " ";
                    state = "credits";
                    _isWithinInnerState = false;
                    break;
                case Game153CollectType.FreeSpins:
                    state = "fg";
                    _isWithinInnerState = false;
                    break;
                case Game153CollectType.Inners:
                default:
                    state = "inner";
                    _isWithinInnerState = true;
                    break;
            }

            // On recovery the panel is placed directly in the resting state instead of playing the
            // "_show" entrance.
            if (recovery) {
                return new FuncIntervalAction(() => {
                    _fgTxt.Text = " ";
                    _total.Text = " ";
                    _totalCollectHolder.StateMachine.SwitchToState(state);
                }, true);
            }

            actions.Add(new FuncIntervalAction(() => {
                _fgTxt.Text = " ";
                _total.Text = " ";
            }, true));
            actions.Add(new ChangeStateAction(_totalCollectHolder, "hide"));
            // The pause separates the hide state from the show state so the two transitions don't
            // overlap.
            actions.Add(new EmptyIntervalAction(250));
            actions.Add(new ChangeStateAction(_totalCollectHolder, state + "_show"));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Flies one brick scene per quest collection from its reel position to the panel; a null
        /// or empty input gives an empty action. The brick scenes are loaded while the action is
        /// being built. The "inner_collect" sound started here is not stopped in this method;
        /// CollectAnim stops it.
        /// </summary>
        public AbstractAction CollectProgress(IEnumerable<QuestCollection> collections) {
            var qCollections = collections?.ToList();
            if (qCollections == null || !qCollections.Any()) {
                return new EmptyIntervalAction();
            }

            var collectActions = new List<AbstractAction>();
            var featureBricksSceneName = "feature_bricks.scene";

            foreach (var collection in qCollections) {
                var cActions = new List<AbstractAction>();
                var position = collection.Position;

                var createdScene =
                    LoadSceneToSlot(featureBricksSceneName, true, 100000);
                var startMovingPosition = GetStartMovingScenePosition(position, GetIconCenterPossitionOffset());
                var destinationMovingPosition = GetDestinationMovingScenePosition(_totalCollectHolder);

                // Reads the length of the scene's own "anim" enter action, or 0 if that action
                // isn't an interval action. The division below turns it into the seconds value
                // this wait takes, e.g. 1500 becomes 1.5, and the flight reuses the raw value.
                int flyAnimationDuration =
                    (createdScene.StateMachine.FindStateById("anim")
                        .EnterAction as AbstractIntervalAction)?.Duration ?? 0;
                cActions.Add(AddCreatedSceneToSlotAction(createdScene, startMovingPosition));
                cActions.Add(new ChangeStateAndWaitDurationAction(createdScene, "show", "anim",
                    flyAnimationDuration / 1000.0));
                cActions.Add(FlyAnimation(createdScene, startMovingPosition, destinationMovingPosition,
                    flyAnimationDuration));
                cActions.Add(RemoveCreatedSceneFromSlotAction(createdScene));
                collectActions.Add(new SequenceAction(cActions));
            }

            var actions = new List<AbstractAction>();
            actions.Add(new PlaySoundActionByName(_container, "inner_collect"));
            // Flights run in parallel, so the whole step lasts about as long as the slowest single
            // flight.
            actions.Add(new ParallelAction(collectActions));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Plays the panel's collect animation, returns it to "default" after 1.0, then stops the
        /// "inner_collect" sound started by CollectProgress.
        /// </summary>
        public AbstractAction CollectAnim() {
            var collectActions = new List<AbstractAction>();
            collectActions.Add(new ChangeStateAndWaitDurationAction(_collectAnim, "anim", "default", 1.0));
            collectActions.Add(new StopSoundByNameAction(_container, "inner_collect"));
            return new SequenceAction(collectActions);
        }

        /// <summary>
        /// Plays the "collect" icon animation at each collection's position, all at once. Each icon
        /// is reset to its default look first, held for the animation's own duration and then
        /// stopped. A null or empty input gives an empty action.
        /// </summary>
        public AbstractAction CollectIconAnimation(IEnumerable<QuestCollection> collections) {
            var list = collections?.ToList();
            if (list == null || !list.Any()) {
                return new EmptyIntervalAction();
            }

            var iconActions = new List<AbstractAction>();

            foreach (var collection in list) {
                var iconEnter = new List<AbstractAction>();
                // The entity is looked up while the action is built; the lambdas use that captured
                // entity later.
                var entity = _reelsEngine.GetReelStopedEntities(collection.Position, true).FirstOrDefault();
                iconEnter.Add(new FuncIntervalAction(() => {
                    _reelsEngine.SwitchIconToDefault(entity);
                    _reelsEngine.StartAnimation(entity, "collect");
                }, true));
                iconEnter.Add(
                    new EmptyIntervalAction(
                        _reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "collect")));
                iconEnter.Add(new FuncIntervalAction(() => { _reelsEngine.StopAnimation(entity, "collect"); }, true));
                iconActions.Add(new SequenceAction(iconEnter));
            }

            return new ParallelAction(iconActions);
        }

        /// <summary>
        /// Only Coins replacements with at least one position produce coin flights.
        /// Anything else gives an empty action.
        /// </summary>
        public AbstractAction CollectCoins(Game153ReplaceSymbol replaceSymbols) {
            if (replaceSymbols.ReplaceType != Game153ReplaceSymbolType.Coins ||
                replaceSymbols.PositionsToReplace.Count == 0) {
                return new EmptyIntervalAction();
            }

            var moveIconsActions = new List<AbstractAction>();
            var destinationMovingPosition = GetDestinationMovingScenePosition(_totalCollectHolder);

            // PositionsToReplace and IconValues are read by the same index, so IconValues needs at
            // least as many entries as there are positions.
            for (var i = 0; i < replaceSymbols.PositionsToReplace.Count; i++) {
                var position = replaceSymbols.PositionsToReplace[i];
                var iconValue = replaceSymbols.IconValues[i];

                var (showSceneActions, hideSceneActions) = CollectFromIconToMachineHolder(
                    position, destinationMovingPosition, 0, false, false, "feature_coins.scene", "icon_txt", "anim",
                    null);

                // Within one coin, the hide actions follow the show actions; the coins themselves
                // fly in parallel below.
                moveIconsActions.Add(new SequenceAction(showSceneActions, hideSceneActions));
            }

            var actions = new List<AbstractAction>();
            actions.Add(new PlaySoundActionByName(_container, "coins_collect"));
            actions.Add(new ParallelAction(moveIconsActions));
            // After the coins land, counts the panel total from 0 up to TotalSumWin with a linear
            // blend. For example, at amount 0.5 with a total of 1000 it shows the formatted value
            // of 500.
            actions.Add(new InterpolateIntervalAction<float>().WithParameters(400, 0f, (float)replaceSymbols.TotalSumWin,
                (value1, value2, amount) => value1 + (value2 - value1) * amount,
                val => { _total.Text = NumberFormatter.FormatLongCoins1K(val); }));

            // Writes the long value directly so the final text doesn't depend on the last
            // interpolated float, which loses precision for large totals.
            actions.Add(new FuncIntervalAction(() => {
                _total.Text = NumberFormatter.FormatLongCoins1K(replaceSymbols.TotalSumWin);
            }, true));
            actions.Add(new StopSoundByNameAction(_container, "coins_collect"));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Sends a single coin scene from the panel to the footer's TotalWinHolder, with a flight
        /// of 500, between the start and stop of "coins_collect_hud". The scene is loaded while the
        /// action is built.
        /// </summary>
        public AbstractAction CollectCoinsFromHolderToHud(Game153ReplaceSymbol replaceSymbols) {
            const string featureCoinsSceneName = "feature_coins.scene";
            var createdScene =
                LoadSceneToSlot(featureCoinsSceneName, true, 100000);

            var startMovingPosition = GetDestinationMovingScenePosition(_totalCollectHolder);
            var destinationMovingPosition =
                GetDestinationMovingScenePosition(_hudHolder);

            var actions = new List<AbstractAction>();
            actions.Add(new PlaySoundActionByName(_container, "coins_collect_hud"));
            actions.Add(AddCreatedSceneToSlotAction(createdScene, startMovingPosition));
            actions.Add(new ChangeStateAction(createdScene, "anim"));
            actions.Add(FlyAnimation(createdScene, startMovingPosition, destinationMovingPosition, 500));
            actions.Add(RemoveCreatedSceneFromSlotAction(createdScene));

            actions.Add(new StopSoundByNameAction(_container, "coins_collect_hud"));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Like CollectCoins, but it uses the free-spins scene, passes each icon's value into its
        /// flight, and counts the free-games text instead of the credits text. Non-FreeSpins input
        /// or zero positions give an empty action.
        /// </summary>
        public AbstractAction CollectFreeSpins(Game153ReplaceSymbol replaceSymbols) {
            if (replaceSymbols.ReplaceType != Game153ReplaceSymbolType.FreeSpins ||
                replaceSymbols.PositionsToReplace.Count == 0) {
                return new EmptyIntervalAction();
            }

            var moveIconsActions = new List<AbstractAction>();
            var destinationMovingPosition = GetDestinationMovingScenePosition(_totalCollectHolder);

            for (var i = 0; i < replaceSymbols.PositionsToReplace.Count; i++) {
                var position = replaceSymbols.PositionsToReplace[i];
                var iconValue = replaceSymbols.IconValues[i];

                var (showSceneActions, hideSceneActions) = CollectFromIconToMachineHolder(
                    position, destinationMovingPosition, iconValue, true, false, "feature_fs.scene", "icon_txt",
                    "anim");

                moveIconsActions.Add(new SequenceAction(showSceneActions, hideSceneActions));
            }

            var actions = new List<AbstractAction>();
            actions.Add(new PlaySoundActionByName(_container, "fs_collect"));
            actions.Add(new ParallelAction(moveIconsActions));
            // The target is the sum of all IconValues, cast to int. For example, values 3 and 5
            // count the text from 0 up to 8.
            actions.Add(new InterpolateIntervalAction<int>().WithParameters(400, 0,
                (int)replaceSymbols.IconValues.Sum(),
                MathHelper.LinearInterpolation,
                val => { _fgTxt.Text = val.ToString(); }));
            actions.Add(new StopSoundByNameAction(_container, "fs_collect"));

            return new SequenceAction(actions);
        }
    }
}
