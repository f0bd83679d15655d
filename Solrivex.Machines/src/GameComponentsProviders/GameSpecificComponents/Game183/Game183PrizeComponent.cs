/*
 * Builds timed animation sequences for a slot game's prize symbols: a knock on retrigger symbols,
 * the reveal and collection of coin or jackpot prizes, and rounds of rerolled prizes that are then
 * collected. Each public method returns a tree of SequenceAction, ParallelAction,
 * FuncIntervalAction and EmptyIntervalAction that the caller must run. Most effects happen inside
 * closures when the tree plays, but durations, the captured entities and some win bookkeeping are
 * fixed while the tree is built. The three methods share the _win field, which feeds the running
 * win counter in TotalWinController. Coin prizes fly to the HUD through the inherited
 * CollectSceneOnIconToHud, and jackpot prizes play a popup on the "prize" node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game177;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game183
{
    /// <summary>
    /// Extends FlyActionHelper, which supplies CollectSceneOnIconToHud and the
    /// InterpolationFunction that the constructor sets for the flight path.
    /// </summary>
    public class Game183PrizeComponent : FlyActionHelper
    {
        /// <summary>
        /// Root node of the game scene. The constructor looks up the prize nodes beneath it by id.
        /// </summary>
        private readonly Node _gameNode;
        /// <summary>
        /// Popup node whose state machine plays the jackpot states "popap_jackpot_0" and
        /// "popap_jackpot_1".
        /// </summary>
        private readonly Node _prize;
        /// <summary>
        /// Shows the jackpot amount, formatted to 2 decimals, while a jackpot popup plays.
        /// </summary>
        private readonly BitmapTextNode _prize_txt;
        /// <summary>
        /// Its Text is parsed with int.Parse when PlayRetriggerAnimation builds its sequence, and
        /// used as the wait before and after the knocks. Text that is not an integer throws at
        /// build time.
        /// </summary>
        private readonly BitmapTextNode _fg_animation_delay;

        private readonly IReelSoundModel _reelsSoundModel;
        protected MultiSceneReelsEngine _reelsEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly IIconsSoundModel _iconSoundModel;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly IFeatureWinHolder _featureWinHolder;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private PersonalJackpotCounterProvider _jackpotCounterProvider;
        private readonly IBalanceUpdater _balanceUpdater;
        
        private ITotalWinController _totalWinController;
        /// <summary>
        /// Resolves the controller on first use, so ITotalWinControllerProvider only has to be
        /// registered by the time a collect closure runs.
        /// </summary>
        private ITotalWinController TotalWinController
        {
            get { return _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller); }
        }


        private TaskCompletionSource<object> _task;

        /// <summary>
        /// Running win passed as the target value to AddCurrentWin. CollectPrizes seeds it, and
        /// every collected prize in either collect method adds to it.
        /// </summary>
        private double _win = 0;
        protected readonly BaseSlotSoundController _slotSoundController;

        private Dictionary<string, int> _prizeIds = new Dictionary<string, int>()
        {
            {"coins", 16}
        };

        private Dictionary<int, string> _jpIds = new Dictionary<int, string>()
        {
            {20, "mini"},
            {21, "minor"},
            {22, "major"},
            {23, "mega"},
            {24, "grand"}
        };

        public Game183PrizeComponent(ServiceContainer container) : base(container)
        {
            // A direct cast, so an engine that is not a MultiSceneReelsEngine throws here instead
            // of failing later.
            _reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // These nodes must exist under the game node. The later code uses them without null
            // checks.
            _prize = _gameNode.FindById("prize");
            _prize_txt = _gameNode.FindById<BitmapTextNode>("prize_txt");
            _fg_animation_delay = _gameNode.FindById<BitmapTextNode>("fg_animation_delay");
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
            // An 'as' cast, so this field is null when the registered provider does not implement
            // IMultiSceneIconResourceProvider.
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _jackpotCounterProvider = container.GetService<PersonalJackpotCounterProvider>();
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            // Quadratic Bezier whose control point lies at the horizontal midpoint and at half of
            // the start's Y. For example, start (0,400) and end (200,0) give control (100,200), so
            // the path bows toward the start's height.
            InterpolationFunction = (start, end, value) =>
                Vector2D.SquaredBezieInterpolation(start, new Vector2D((start.X + end.X) / 2, start.Y / 2), end, value);
        }

      
        public AbstractAction PlayRetriggerAnimation(List<int> positions)
        {
            // Null or empty input yields a zero-length action, so callers can chain the result
            // without checks.
            if (positions == null || !positions.Any())
                return new EmptyIntervalAction(0);

            List<AbstractAction> actions = new List<AbstractAction>();
            
            // Turns off the reel fade first, so the knocked symbols are not dimmed.
            actions.Add(new FuncIntervalAction(() => {_fadeReelsProvider.EnableFade(false);}));

            foreach (var position in positions)
            {
                // Takes the first entity stopped at that position. Each closure captures it, so it
                // must still be the one on screen when the action plays.
                var entity = _reelsEngine.GetReelStopedEntities(position).FirstOrDefault();
                List<AbstractAction> position_actions = new List<AbstractAction>();
                position_actions.Add(new FuncIntervalAction((() =>
                {
                    // Stopping before playing restarts the shared "knock" sound when one from
                    // another position is still playing.
                    _reelsSoundModel.GetSoundInstance("knock").Stop();
                    _reelsSoundModel.GetSoundInstance("knock").Play();
                    _reelsEngine.StartAnimation(entity, "knock");
                })));
                // The wait equals the knock animation's length, read while the sequence is built.
                position_actions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "knock")));
                position_actions.Add(new FuncIntervalAction((() =>
                {
                    _reelsSoundModel.GetSoundInstance("knock").Stop();
                    _reelsEngine.StopAnimation(entity, "knock");
                })));
                // A fixed pause of 300 after each knock ends.
                position_actions.Add(new EmptyIntervalAction(300));
                // Each position's sequence goes into a ParallelAction, so every symbol knocks at
                // the same moment and the block lasts as long as the longest one.
                actions.Add(new SequenceAction(position_actions));
            }

            // Total length is delay + longest knock + 300 + delay. For example, delay text "500"
            // and a knock of 1000 give 2300.
            return new SequenceAction(new AbstractAction[]
            {
                new EmptyIntervalAction(int.Parse(_fg_animation_delay.Text)),
                new ParallelAction(actions),
                new EmptyIntervalAction(int.Parse(_fg_animation_delay.Text))
            });
        }

        public AbstractAction CollectPrizes(List<Game177CollectInfo> collectInfos)
        {
            if (collectInfos == null || !collectInfos.Any())
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();
            // Seeds the running win with the response total minus the feature win that is still
            // outstanding. Each collected prize then adds to it.
            _win = _gameStateMachine.CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin();

            actions.Add(new FuncIntervalAction(() => {_fadeReelsProvider.EnableFade(false);}));

            // Puts every prize symbol into its "default" animation in a single parallel step
            // before the reveals begin.
            var highlight_actions = new List<AbstractAction>();
            foreach (var collectInfo in collectInfos)
            {
                var entity = _reelsEngine.GetReelStopedEntities(collectInfo.Position).FirstOrDefault();
                highlight_actions.Add(new FuncIntervalAction((() => _reelsEngine.StartAnimation(entity, "default"))));
            }
            actions.Add(new ParallelAction(highlight_actions));
            
            
            var prizes_before_collect_actions = new List<AbstractAction>();
            foreach (Game177CollectInfo collectInfo in collectInfos)
            {
                List<AbstractAction> collect_actions = new List<AbstractAction>();
                
                var entity = _reelsEngine.GetReelStopedEntities(collectInfo.Position).FirstOrDefault();
                
                // The label is chosen when the action plays. Type "coins" with Win > 0 gives the
                // coin format with 3 significant places, "coins" with Win 0 gives "X", "mini"
                // gives "#", and any other type gives "@".
                collect_actions.Add(new FuncIntervalAction((() => {
                    string show_text = (collectInfo.Type == "coins"
                        ? (collectInfo.Win > 0
                            ? Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(collectInfo.Win, false, 3)
                            : "X")
                        : (collectInfo.Type == "mini" ? "#" : "@")); 
                
                    // Removes the IconValue component, if present, before the label is written to
                    // the icon's "icon_txt" child.
                    if (entity.HasComponent<MultiSceneIconValueDescription>(_reelsEngine.EntityEngine.GetComponentIndex("IconValue")))
                    {
                        entity.RemoveComponent("IconValue");
                    }
                    Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), entity, show_text, null, "icon_txt");
                    _reelsSoundModel.GetSoundInstance("knock").Stop();
                    _reelsSoundModel.GetSoundInstance("knock").Play();
                    _reelsEngine.StartAnimation(entity, "knock");
                })));
                collect_actions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "knock")));
                collect_actions.Add(new FuncIntervalAction((() =>
                {
                    _reelsSoundModel.GetSoundInstance("knock").Stop();
                    
                })));
                prizes_before_collect_actions.Add(new SequenceAction(collect_actions));
            }
            // All reveals run in parallel. The collect steps below run one symbol after another,
            // in list order.
            actions.Add(new ParallelAction(prizes_before_collect_actions));
            
            foreach (Game177CollectInfo collectInfo in collectInfos)
            {
                var entity = _reelsEngine.GetReelStopedEntities(collectInfo.Position).FirstOrDefault();
                
                actions.Add(new FuncIntervalAction((() => {
                    _reelsSoundModel.GetSoundInstance("collect").Stop();
                    _reelsSoundModel.GetSoundInstance("collect").Play();
                    _reelsEngine.StartAnimation(entity, "collect");
                })));

                // This call is outside any closure, so it runs while the sequence is built. Every
                // prize's reduction is therefore done before the first collect animation plays.
                _featureWinHolder.ReduceRemainingFeatureWin(collectInfo.Win);

                if (collectInfo.Type != "coins")
                {
                    // Type "mini" maps to 0 and every other non-coin type maps to 1. The sequence
                    // then waits for the full duration of the chosen popup state.
                    int jpId = collectInfo.Type == "mini" ? 0 : 1;
                    actions.Add(new FuncIntervalAction(
                        () =>
                        {
                            _prize_txt.Text = Solrivex.Common.Util.NumberFormatter.Format(collectInfo.Win, 2);
                            _prize.StateMachine.SwitchToState(string.Format("popap_jackpot_{0}", jpId));
                            
                        }));
                    actions.Add(new EmptyIntervalAction(_prize.StateMachine.GetStateDuration(string.Format("popap_jackpot_{0}", jpId))));
                }
                else
                {
                    // Coin prizes fly from the icon's "icon_txt" to the HUD. The helper returns
                    // two actions, which are appended to run one after the other.
                    var win_actions = CollectSceneOnIconToHud(collectInfo.Position, collectInfo.Win, true, false, "particles.scene", "icon_txt", "anim");
                    actions.Add(win_actions.Item1);
                    actions.Add(win_actions.Item2);
                }

                actions.Add(new FuncIntervalAction((() => {
                    _reelsSoundModel.GetSoundInstance("collect").Stop();
                    // Adds this prize to the running win, and the counter animates toward it over
                    // 600.
                    _win += collectInfo.Win;
                   
                    _reelsEngine.StartAnimation(entity, "default");
                    // Reads FreeSpinsInfo.TotalWin.Value when the action plays, so the current
                    // response needs a FreeSpinsInfo with a value at that moment.
                    TotalWinController.AddCurrentWin(
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value -
                        _featureWinHolder.GetCurrentFeatureWin(), _win, 600);
                })));
            }

            // A pause of 800 after the last collect, before the total is shown.
            actions.Add(new EmptyIntervalAction(800));
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                var remove_actions = new List<AbstractAction>();
                actions.Add(new ParallelAction(remove_actions));
            }

            // Chosen and captured while the sequence is built: the free-spin total during free
            // spins, otherwise the response's TotalWin.
            var totalWin = _gameStateMachine.CurrentResponse.IsFreeSpins
                ? _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value
                : _gameStateMachine.CurrentResponse.TotalWin;
            actions.Add(new FuncIntervalAction(() => {
                // The condition is checked again when the action plays, against whatever response
                // is current then. The total is shown only outside free spins or when free spins
                // have just started.
                if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                {
                    // Shows the captured total minus the outstanding feature win, then resumes
                    // balance updates.
                    TotalWinController.ShowTotalWin(totalWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                    _balanceUpdater.ResumeUpdate();
                }
            }));
            
            actions.Add(new EmptyIntervalAction(200));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Each tuple is one round, processed in order. Item1 lists the symbols to reroll and Item2
        /// lists the prizes to collect afterward.
        /// </summary>
        public AbstractAction CollectPrizesAndReroll(List<Tuple<List<Game177RerollInfo>, List<Game177CollectInfo>>> reRollInfos)
        {
            if (reRollInfos == null || !reRollInfos.Any())
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();
            foreach (var reRollInfo in reRollInfos)
            {
                List<Game177RerollInfo> rerollInfos = reRollInfo.Item1;
                List<Game177CollectInfo> collectInfos = reRollInfo.Item2;

                // The fade is switched off again at the start of every round.
                actions.Add(new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false)));
                
                var prizes_before_collect_actions = new List<AbstractAction>();
                foreach (var rollInfo in rerollInfos)
                {
                    List<AbstractAction> collect_actions = new List<AbstractAction>();
                    
                    var entity = _reelsEngine.GetReelStopedEntities(rollInfo.Position).FirstOrDefault();
                    
                    // The rerolled label goes to "reroll_txt" while the "reroll" animation plays.
                    // It uses the same labels as CollectPrizes, taken from WinValue.
                    collect_actions.Add(new FuncIntervalAction((() => {
                        string show_text = (rollInfo.Type == "coins"
                            ? (rollInfo.WinValue > 0
                                ? Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(rollInfo.WinValue, false, 3)
                                : "X")
                            : (rollInfo.Type == "mini" ? "#" : "@"));

                        if (entity.HasComponent<MultiSceneIconValueDescription>(_reelsEngine.EntityEngine.GetComponentIndex("IconValue")))
                        {
                            entity.RemoveComponent("IconValue");
                        }
                        Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), entity, show_text, null, "reroll_txt");

                        _reelsEngine.StartAnimation(entity, "reroll");
                        _reelsSoundModel.GetSoundInstance("reroll").Stop();
                        _reelsSoundModel.GetSoundInstance("reroll").Play();
                    })));
                    
                    collect_actions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "reroll")));
                    // A further 20 after the reroll animation, before the label moves to the icon.
                    collect_actions.Add(new EmptyIntervalAction(20));
                    collect_actions.Add(new FuncIntervalAction((() =>
                    {
                        string show_text =(rollInfo.Type == "coins"
                            ? (rollInfo.WinValue > 0
                                ? Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(rollInfo.WinValue, false, 3)
                                : "X")
                            : (rollInfo.Type == "mini" ? "#" : "@"));

                        // Writes the same label to "icon_txt" and returns the symbol to "default".
                        // A pause of 500 follows.
                        Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), entity, show_text, null, "icon_txt");
                        _reelsSoundModel.GetSoundInstance("reroll").Stop();
                        _reelsEngine.StartAnimation(entity, "default");
                    })));
                    collect_actions.Add(new EmptyIntervalAction(500));

                    prizes_before_collect_actions.Add(new SequenceAction(collect_actions));
                    
                }
                // All rerolls in a round run at once, and the round's collects start only after
                // the longest one ends.
                actions.Add(new ParallelAction(prizes_before_collect_actions));
                
                var highlight_actions = new List<AbstractAction>();
                foreach (var collectInfo in collectInfos)
                {
                    var entity = _reelsEngine.GetReelStopedEntities(collectInfo.Position).FirstOrDefault();
                    highlight_actions.Add(new FuncIntervalAction((() => _reelsEngine.StartAnimation(entity, "default"))));
                }
                actions.Add(new ParallelAction(highlight_actions));
                
                foreach (Game177CollectInfo collectInfo in collectInfos)
                {
                    // Skips prizes worth 0.5 or less entirely: no animation, no feature-win
                    // reduction and no addition to _win. For example, 0.5 is skipped and 0.51 is
                    // collected.
                    if (collectInfo.Win <= .5)
                        continue;
                    
                    var entity = _reelsEngine.GetReelStopedEntities(collectInfo.Position).FirstOrDefault();
                   
                    actions.Add(new FuncIntervalAction((() => {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsSoundModel.GetSoundInstance("collect").Play();
                        _reelsEngine.StartAnimation(entity, "collect");
                    })));

                    if (collectInfo.Type != "coins")
                    {
                        // Same jackpot popup choice as in CollectPrizes: "mini" maps to state 0
                        // and any other non-coin type maps to 1.
                        int jpId = collectInfo.Type == "mini" ? 0 : 1;
                        actions.Add(new FuncIntervalAction(
                            () =>
                            {
                                _prize_txt.Text = Solrivex.Common.Util.NumberFormatter.Format(collectInfo.Win, 2);
                                _prize.StateMachine.SwitchToState(string.Format("popap_jackpot_{0}", jpId));
                            
                            }));
                        actions.Add(new EmptyIntervalAction(_prize.StateMachine.GetStateDuration(string.Format("popap_jackpot_{0}", jpId))));
                    }
                    else
                    {
                        var win_actions = CollectSceneOnIconToHud(collectInfo.Position, collectInfo.Win, true, false, "particles.scene", "icon_txt", "anim");
                        actions.Add(win_actions.Item1);
                        actions.Add(win_actions.Item2);
                    }
                    
                    actions.Add(new FuncIntervalAction((() => {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        // Here the reduction happens inside the closure, when the action plays, so
                        // each AddCurrentWin sees the feature win already reduced by this prize.
                        _featureWinHolder.ReduceRemainingFeatureWin(collectInfo.Win);
                        // _win is not seeded in this method. It continues from the value left by
                        // the last CollectPrizes or by earlier rerolls.
                        _win += collectInfo.Win;
                        _reelsEngine.StartAnimation(entity, "default");
                        TotalWinController.AddCurrentWin(
                            _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value -
                            _featureWinHolder.GetCurrentFeatureWin(), _win, 600);

                    })));
                }

                // A pause of 200 closes each round.
                actions.Add(new EmptyIntervalAction(200));
            }
            
            // After the last round, every listed collect position, including those skipped for low
            // value, stops its "default" animation in one parallel step, and the fade stays off.
            var removeActions = new List<AbstractAction>();
            foreach (var reRollInfo in reRollInfos)
            {
                List<Game177CollectInfo> collectInfos = reRollInfo.Item2;
                foreach (Game177CollectInfo collectInfo in collectInfos)
                {
                    var entity = _reelsEngine.GetReelStopedEntities(collectInfo.Position).FirstOrDefault();
                    removeActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsEngine.StopAnimation(entity, "default");
                        _fadeReelsProvider.EnableFade(false);
                    }));
                }
            }
            actions.Add(new ParallelAction(removeActions));

            return new SequenceAction(actions);
        }
    }
}
