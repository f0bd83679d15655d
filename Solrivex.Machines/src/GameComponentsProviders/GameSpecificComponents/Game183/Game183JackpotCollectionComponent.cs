/*
 * Builds timed action sequences for a jackpot-letter feature and for the chain overlay on the
 * jackpot panel. The scene nodes are looked up once in the constructor and reused by every
 * builder. BuildJackpotCollectAction first plays each letter's pickup one after another: knock the
 * activator symbol, fly an effect to the letter's placeholder, and turn the letter on. It then
 * pays out each collected jackpot: it clears that jackpot's letters, shows the prize, resets the
 * personal jackpot counter and moves the amount into the total-win display. The other builders
 * each return a short action that switches panel or chain states, for use in recovery or feature
 * transitions.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game183
{
    using Autofac;
    using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
    using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameComponents;
    using ReelEngine.NetAPI;
    using System.Collections.Generic;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using reelengine.pcl;
    using Solrivex.Common.Util;
    using Pulse.Scene;
    using Pulse.Entities;
    using ReelEngine.GameStateMachine;
    using ReelEngine.DefaultGame.GameComponents;
    using reelengine.pcl.src.GameComponentsProviders;
    using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
    using System.Linq;

    public class Game183JackpotCollectionComponent : FlyActionHelper
    {
        private Node _gameNode;

        private Node _jackpot_panel;

        private Node _prize;

        private Node _chain_stm;

        private BitmapTextNode _prize_txt;

        private readonly MultiSceneReelsEngineV2 _reelsEngine;

        private readonly IReelSoundModel _reelsSoundModel;

        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private readonly IFeatureWinHolder _featureWinHolder;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private PersonalJackpotCounterProvider _jackpotCounterProvider;

        /// <summary>
        /// Number of letters per jackpot id, read by DisableJackpotLetters. For example, id 0 maps
        /// to 4, which switches states "0_0_off" through "0_3_off". An id that is not in the map
        /// throws KeyNotFoundException when that action runs.
        /// </summary>
        private Dictionary<int, int> _jackpotMap = new Dictionary<int, int>()
        {
            { 0, 4 },
            { 1, 5},
            { 2, 5 },
            { 3, 5 }
        };

        private ITotalWinController _totalWinController;

        /// <summary>
        /// Resolved on first use rather than in the constructor, through the base class member _container.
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
        /// Node lookups happen only here, so "jackpot_panel", "prize", "chain_stm" and "prize_txt"
        /// must already exist under the game node when the component is constructed.
        /// </summary>
        public Game183JackpotCollectionComponent(ServiceContainer container) : base(container)
        {
            this._reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            this._reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            this._gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            this._featureWinHolder = container.GetService<IFeatureWinHolder>();
            this._jackpotCounterProvider = container.GetService<PersonalJackpotCounterProvider>();
            this._gameNode = container.GetService<ISlotGame>().GameNode;
            this._jackpot_panel = _gameNode.FindById("jackpot_panel");
            this._prize = this._gameNode.FindById("prize");
            this._chain_stm = this._gameNode.FindById("chain_stm");
            this._prize_txt = this._gameNode.FindById<BitmapTextNode>("prize_txt");
            this._iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
        }

        /// <summary>
        /// Returns a zero-length action when jackpotInfos is null or empty, and in that case
        /// collectedJackpots is not processed even if it has entries. Nothing plays until the
        /// caller runs the returned action.
        /// </summary>
        public AbstractAction BuildJackpotCollectAction(List<Game183JackpotCollectionInfos> jackpotInfos, Dictionary<int, double> collectedJackpots)
        {
            if (jackpotInfos == null || !jackpotInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var jackpotActs = new List<AbstractAction>();
            var actions = new List<AbstractAction>();
            var jackpotIndex = 0;

            foreach (var jackpotInfo in jackpotInfos)
            {
                var seqActions = new List<AbstractAction>();
                ++jackpotIndex;
                var activatorEntity = _reelsEngine.GetReelStopedEntities(jackpotInfo.ActivatorPosition).FirstOrDefault();
                // The JackpotId and JackpotLetterId pair names every asset for this letter. For
                // ids 2 and 3 these are placeholder "jackpot_2_3_placeholder", fly animation
                // "2_3", knock animation "knock_2_3" and panel state "2_3_on".
                var jackpotIconPlaceholder = this._gameNode.FindById($"jackpot_{jackpotInfo.JackpotId}_{jackpotInfo.JackpotLetterId}_placeholder");
                var animName = $"{jackpotInfo.JackpotId}_{jackpotInfo.JackpotLetterId}";
                var turnOnState = $"{jackpotInfo.JackpotId}_{jackpotInfo.JackpotLetterId}_on";

                var offset = this.GetIconCenterPossitionOffset() * -1;
                var collectedAnimation = this.CollectFromIconToMachineHolder(
                    jackpotInfo.ActivatorPosition,
                    this.GetDestinationMovingScenePosition(jackpotIconPlaceholder),
                    0,
                    true,
                    false,
                    "add_jp.scene",
                    "icon_txt",
                    animName,
                    null,
                    true,
                    true,
                    true,
                    offset,
                    default,
                    0,
                    null,
                    100000);

                // Stopping the knock sound before playing it restarts it from the beginning if the
                // previous letter's knock is still sounding.
                seqActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("knock").Stop();
                    _reelsSoundModel.GetSoundInstance("knock").Play();
                    _reelsEngine.StartAnimation(activatorEntity, $"knock_{jackpotInfo.JackpotId}_{jackpotInfo.JackpotLetterId}");
                }));

                seqActions.Add(new EmptyIntervalAction(600));                                

                seqActions.Add(new ParallelAction(
                    collectedAnimation.Item1));                

                // The panel letter switches on at the same moment the second part of the flight
                // begins, not after the flight ends.
                seqActions.Add(new ParallelAction(
                    collectedAnimation.Item2,
                    new FuncIntervalAction(() => {
                        _jackpot_panel.StateMachine.SwitchToState(turnOnState);
                    })));

                // Extends the wait so the knock animation can finish before it is stopped. A
                // 1500-long knock adds 400. A 1000-long knock gives -100, so no wait is added.
                var offsetGap = _reelsEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, $"knock_{jackpotInfo.JackpotId}_{jackpotInfo.JackpotLetterId}") - 1100;
                if (offsetGap > 0)
                {
                    seqActions.Add(new EmptyIntervalAction(offsetGap));
                }

                seqActions.Add(new FuncIntervalAction(() => {
                    _reelsSoundModel.GetSoundInstance("knock").Stop();                   
                    _reelsEngine.StopAnimation(activatorEntity, $"knock_{jackpotInfo.JackpotId}_{jackpotInfo.JackpotLetterId}");
                }));

                // Each letter's sequence goes into one outer sequence, so the letters animate
                // strictly one after another.
                actions.Add(new SequenceAction(seqActions));
            }

            jackpotActs.Add(new SequenceAction(actions));

            // Payouts start only after every letter sequence has finished and a further pause of
            // 300.
            if (collectedJackpots != null && collectedJackpots.Any())
            {
                jackpotActs.Add(new EmptyIntervalAction(300));
                foreach (var collectedJackpot in collectedJackpots)
                {                    
                    jackpotActs.Add(DisableJackpotLetters(collectedJackpot.Key));                    

                    // The lambda captures the foreach variable. Because C# gives each iteration
                    // its own variable, each closure sees its own jackpot pair.
                    jackpotActs.Add(new FuncIntervalAction(() => {
                        _prize_txt.Text = Solrivex.Common.Util.NumberFormatter.Format(collectedJackpot.Value, 2);
                        _prize.StateMachine.SwitchToState($"jackpot_{collectedJackpot.Key}");
                    }));

                    // The prize state duration is read when the action is built, not when it runs.
                    jackpotActs.Add(new EmptyIntervalAction(_prize.StateMachine.GetStateDuration($"jackpot_{collectedJackpot.Key}")));

                    jackpotActs.Add(new FuncIntervalAction(() =>
                    {
                        // Both win figures are computed after ReduceRemainingFeatureWin, so they
                        // reflect the reduced value. For example, with a free-spins TotalWin of
                        // 1000 and GetCurrentFeatureWin returning 250, the first argument is 750.
                        // FreeSpinsInfo.TotalWin must have a value here, or .Value throws.
                        _jackpotCounterProvider.ResetJackpotValue(collectedJackpot.Key);
                        _featureWinHolder.ReduceRemainingFeatureWin(collectedJackpot.Value);
                        TotalWinController.AddCurrentWin(
                            _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value - _featureWinHolder.GetCurrentFeatureWin(),
                            _gameStateMachine.CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin(),
                            600);
                    }));

                    // A gap of 700 separates consecutive jackpot payouts.
                    jackpotActs.Add(new EmptyIntervalAction(700));
                }
            }

            return new SequenceAction(jackpotActs);
        }

        /// <summary>
        /// The letter count comes from _jackpotMap when the action runs. All of the letters switch
        /// off within a single instant step.
        /// </summary>
        public AbstractAction DisableJackpotLetters(int jpId)
        {
            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() => {
                var letterCount = _jackpotMap[jpId];
                for (int i = 0; i < letterCount; i++)
                {
                    _jackpot_panel.StateMachine.SwitchToState($"{jpId}_{i}_off");
                }
            }));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Every listed letter of every jackpot switches on in one instant step with no animation
        /// wait, and an empty or null list gives a zero-length action.
        /// </summary>
        public AbstractAction RecoverJackpotLetters(List<Game183JackpotRecoveryInfos> jackpotInfos)
        {
            if (jackpotInfos == null || !jackpotInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() => {
                foreach (var jackpot in jackpotInfos)
                {
                    foreach (var jackpotLetter in jackpot.JackpotLetterId)
                    {
                        _jackpot_panel.StateMachine.SwitchToState($"{jackpot.JackpotId}_{jackpotLetter}_on");
                    }
                }
            }));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// The wait that follows lasts as long as the chosen state, so the next action in the
        /// caller's sequence starts after the chain animation ends.
        /// </summary>
        public AbstractAction SwitchChainsOnJackpots(bool enable)
        {            
            var actions = new List<AbstractAction>();
            var state = (enable) ? "on" : "off";
            actions.Add(new FuncIntervalAction(() => {
                _chain_stm.StateMachine.SwitchToState(state);
            }));
            actions.Add(new EmptyIntervalAction(_chain_stm.StateMachine.GetStateDuration(state)));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Same structure as SwitchChainsOnJackpots, except that disabling uses the "recovery"
        /// state instead of "off".
        /// </summary>
        public AbstractAction RecoverChains(bool enable)
        {
            var actions = new List<AbstractAction>();
            var state = (enable) ? "on" : "recovery";
            actions.Add(new FuncIntervalAction(() => {
                _chain_stm.StateMachine.SwitchToState(state);
            }));
            actions.Add(new EmptyIntervalAction(_chain_stm.StateMachine.GetStateDuration(state)));
            return new SequenceAction(actions);
        }        
    }
}
