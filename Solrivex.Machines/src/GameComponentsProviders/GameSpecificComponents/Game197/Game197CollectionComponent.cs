/*
 * Builds the timed action trees that move feature wins off the reels. Credit prizes fly from their
 * icons into an activator icon, whose text shows the running sum, and each activator's total then
 * flies to the HUD; multipliers fly from the top cell of their reel to the HUD. The public methods
 * only build and return Pulse actions for the caller to run. The FuncIntervalAction steps inside
 * them later change the reel fade, icon states and animations, the feature win holder, the total
 * win display and the balance updater, in the order the actions play. The inherited fly helper
 * makes the flights, and the InterpolationFunction set here curves their paths.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game185;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
    public class Game197CollectionComponent : FlyActionHelper
    {
        protected readonly IIconsSoundModel _iconSoundModel;

        private Random _rnd = new Random();

        protected readonly BaseSlotSoundController _slotSoundController;

        private Node _gameNode;

        private ITotalWinController _totalWinController;

        /// <summary>
        /// Resolved on first access and then cached; the first access happens inside action
        /// callbacks, so the provider is looked up when a collection plays rather than at
        /// construction.
        /// </summary>
        private ITotalWinController TotalWinController
        {
            get
            {
                if (this._totalWinController == null)
                {
                    this._totalWinController = this._container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return this._totalWinController;
            }
        }

        private readonly MultiSceneReelsEngineV2 _reelsEngine;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private readonly IReelSoundModel _reelsSoundModel;

        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private readonly IFadeReelsProvider _fadeReelsProvider;

        private readonly IFeatureWinHolder _featureWinHolder;

        protected readonly IBalanceUpdater _balanceUpdater;

        public Game197CollectionComponent(ServiceContainer container):base(container)
        {
            this._gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // as yields null when the engine is not a MultiSceneReelsEngineV2, and the methods
            // here dereference _reelsEngine throughout, so this component needs that engine type.
            this._reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            this._iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            this._reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            this._slotSoundController = container.GetService<BaseSlotSoundController>();
            this._gameNode = container.GetService<ISlotGame>().GameNode;
            this._featureWinHolder = container.GetService<IFeatureWinHolder>();
            this._iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            this._balanceUpdater = container.GetService<IBalanceUpdater>();
            this._fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            // For flights that keep the same Y, the outer arguments to HermiteInterpolation are
            // vertical only, at start.Y plus two symbol heights and end.Y minus two, so the path
            // bows on Y; other flights get horizontal-only outer points. Example: with a 100x100
            // symbol, a flight from (0,0) to (400,0) uses (0,200) and (0,-200).
            this.InterpolationFunction = (start, end, value) =>
            {
                var startControlX = start.X + this._reelsEngine.InternalConfig.SymbolSize.X * 2f;
                var endControlX = end.X - this._reelsEngine.InternalConfig.SymbolSize.X * 2f;

                var startControlY = start.Y + this._reelsEngine.InternalConfig.SymbolSize.Y * 2f;
                var endControlY = end.Y - this._reelsEngine.InternalConfig.SymbolSize.Y * 2f;

                return start.Y == end.Y ? Vector2D.HermiteInterpolation(new Vector2D(0f, startControlY), start, end, new Vector2D(0f, endControlY), value) : Vector2D.HermiteInterpolation(new Vector2D(startControlX, 0f), start, end, new Vector2D(endControlX, 0f), value);
            };
        }

        public AbstractAction CollectCredits(List<Game197CreditInfo> infos)
        {
            // Reassigned before any flight is built, so credit flights use this curve whatever
            // InterpolationFunction held before the call.
            this.InterpolationFunction = (start, end, value) =>
            {
                var startControlX = start.X + this._reelsEngine.InternalConfig.SymbolSize.X * 2f;
                var endControlX = end.X - this._reelsEngine.InternalConfig.SymbolSize.X * 2f;

                var startControlY = start.Y + this._reelsEngine.InternalConfig.SymbolSize.Y * 2f;
                var endControlY = end.Y - this._reelsEngine.InternalConfig.SymbolSize.Y * 2f;

                return start.Y == end.Y ? Vector2D.HermiteInterpolation(new Vector2D(0f, startControlY), start, end, new Vector2D(0f, endControlY), value) : Vector2D.HermiteInterpolation(new Vector2D(startControlX, 0f), start, end, new Vector2D(endControlX, 0f), value);
            };

            AbstractAction result;
            // Null or empty input gives a zero-length action, so a caller can always put the
            // result in a sequence.
            if (infos == null || !infos.Any<Game197CreditInfo>())
            {
                result = new EmptyIntervalAction(0);
            }
            else
            {
                List<AbstractAction> list = new List<AbstractAction>();
                // Phase one: turn the reel fade off and wait 300, then collect each activator's
                // prizes. Activators follow one another, and the prizes of one activator play as a
                // parallel group.
                list.Add(new FuncIntervalAction(delegate ()
                {
                    this._fadeReelsProvider.EnableFade(false);
                }, true));
                list.Add(new EmptyIntervalAction(300));
                foreach (Game197CreditInfo game197CreditInfo in infos)
                {
                    // The running credit sum for this activator; it is reset for every activator.
                    double collected_sum = 0;
                    List<AbstractAction> list2 = new List<AbstractAction>();
                    Entity activatorEntity = this._reelsEngine.GetReelStopedEntities(game197CreditInfo.ActivatorPosition, true).FirstOrDefault<Entity>();
                    int prizeIndex = 0;
                    // Puts the activator in its default state and clears its credit_txt before any
                    // prize arrives, so the counter starts empty.
                    this._reelsEngine.SwitchIconToState(activatorEntity, "default");
                    Game141HelperComponent.SetTextOnEntity(this._reelsEngine.EntityEngine.GetComponentIndex("IconNode"), activatorEntity, "", null, "credit_txt");
                    foreach (int reelPos in game197CreditInfo.PrizePositions)
                    {
                        collected_sum += game197CreditInfo.PrizeWins[game197CreditInfo.PrizePositions.IndexOf(reelPos)];
                        // pw copies the sum at this prize. Because collected_sum is one variable
                        // shared by every lambda of this activator, capturing it directly would
                        // show the final total on every update. Example: prizes 5, 10 and 20 give
                        // the texts 5, 15 and 35.
                        double pw = collected_sum;
                        // Each prize's sequence opens with a delay of 500 × prizeIndex, so inside
                        // the parallel group the first prize starts at once and the third starts
                        // 1000 later.
                        List<AbstractAction> list3 = new List<AbstractAction>()
                        {
                            new EmptyIntervalAction(500 * prizeIndex)
                        };
                        ++prizeIndex;

                        var ySize = _reelsEngine.InternalConfig.SymbolSize.Y;
                        var offset = new Vector2D(0f, ySize * 2); // сделал так, чтобы не перелетал через молнию

                        // The flight carries this prize's own value from its cell to the
                        // activator, with its start shifted by two symbol heights on Y. Item1 and
                        // Item2 are appended in order below, so they play one after the other.
                        var infoSceneFlyData = this.CollectFromIconToIcon(reelPos, game197CreditInfo.ActivatorPosition, game197CreditInfo.PrizeWins[game197CreditInfo.PrizePositions.IndexOf(reelPos)], startOffset: offset);
                        // Fetched while the action is built; the callbacks below start and stop
                        // this entity's collect animation when the flight plays.
                        var prizeEntity = _reelsEngine.GetReelStopedEntities(reelPos, true).FirstOrDefault();

                        list3.Add(new FuncIntervalAction(delegate () {
                            this._reelsEngine.StartAnimation(prizeEntity, "collect");
                        }, true));
                        list3.Add(infoSceneFlyData.Item1);
                        list3.Add(infoSceneFlyData.Item2);
                        // The activator's text changes only after the flight has landed, showing
                        // the sum up to and including this prize.
                        list3.Add(new FuncIntervalAction(delegate ()
                        {
                            Game141HelperComponent.SetTextOnEntity(this._reelsEngine.EntityEngine.GetComponentIndex("IconNode"), activatorEntity, NumberFormatter.FormatLongCoins1K(pw, false, 0), null, "credit_txt");
                        }, true));
                        list3.Add(new EmptyIntervalAction(10)); // без это задержки плохая анимация была
                        // Stopping before playing restarts the landing sound on each arrival even
                        // while it is still playing. The activator plays credit_upd, and the
                        // prize's collect animation ends.
                        list3.Add(new FuncIntervalAction(delegate ()
                        {
                            this._reelsSoundModel.GetSoundInstance("wild_landing").Stop("");
                            this._reelsSoundModel.GetSoundInstance("wild_landing").Play("");
                            this._reelsEngine.StartAnimation(activatorEntity, "credit_upd");
                            this._reelsEngine.StopAnimation(prizeEntity, "collect");
                        }, true));
                        list2.Add(new SequenceAction(list3));
                    }
                    // This activator's prize flights become one parallel group. The outer list is
                    // a sequence, so the next activator's prizes start only when the longest
                    // flight here has finished.
                    list.Add(new ParallelAction(list2));
                }
                // Phase two, after a delay of 1000: each activator's total flies to the HUD. These
                // sequences go into the outer sequence, so they also run one after another, and
                // the 500 × activatorIndex delay adds to that; the third activator waits for the
                // first two plus 1000.
                list.Add(new EmptyIntervalAction(1000));
                int activatorIndex = 0;
                foreach (Game197CreditInfo game197CreditInfo2 in infos)
                {
                    List<AbstractAction> list4 = new List<AbstractAction>();
                    list4.Add(new EmptyIntervalAction(500 * activatorIndex));
                    ++activatorIndex;
                    // The sum of all this activator's prizes, which equals the last value shown on
                    // its text in phase one.
                    double prizeSum = game197CreditInfo2.PrizeWins.Sum();
                    Entity activatorEntity = this._reelsEngine.GetReelStopedEntities(game197CreditInfo2.ActivatorPosition, true).FirstOrDefault<Entity>();

                    var ySize = _reelsEngine.InternalConfig.SymbolSize.Y;
                    var offset = new Vector2D(0f, ySize * 2); // сделал так, чтобы не перелетал через молнию
                    var infoSceneFlyData = this.CollectSceneOnIconToHudWithCustomOffset(game197CreditInfo2.ActivatorPosition, prizeSum, offset, true, false, featureFlyState: "anim_out");
                    list4.Add(new FuncIntervalAction(delegate ()
                    {
                        this._reelsSoundModel.GetSoundInstance("wild_landing").Stop("");
                        // The activator icon is hidden as its total leaves for the HUD.
                        this._reelsEngine.SwitchIconToState(activatorEntity, "hide");
                    }, true));
                    list4.Add(infoSceneFlyData.Item1);
                    list4.Add(infoSceneFlyData.Item2);
                    list4.Add(new FuncIntervalAction(delegate ()
                    {
                        // The feature win holder is reduced by this activator's total before the
                        // display is updated, so GetCurrentFeatureWin already excludes it below.
                        this._featureWinHolder.ReduceRemainingFeatureWin(prizeSum);
                        // During free spins, except on the response whose event is started, the
                        // display moves to the free spins total minus the feature win still held.
                        // In other cases it uses the response total minus that amount, with
                        // prizeSum as the second argument.
                        if (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                        {
                            this.TotalWinController.AddTotalWin(this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value - this._featureWinHolder.GetCurrentFeatureWin(), this._gameStateMachine.CurrentResponse.TotalWin - this._featureWinHolder.GetCurrentFeatureWin(), 600);
                        }
                        else
                        {
                            this.TotalWinController.AddTotalWin(this._gameStateMachine.CurrentResponse.TotalWin - this._featureWinHolder.GetCurrentFeatureWin(), prizeSum, 600);
                        }
                        // Balance updates resume only after this activator's win reaches the total
                        // win display.
                        this._balanceUpdater.ResumeUpdate(true);
                    }, true));
                    list.Add(new SequenceAction(list4));
                }
                list.Add(new EmptyIntervalAction(800));
                result = new SequenceAction(list);
            }
            return result;
        }

        /// <summary>
        /// Each multiplier flies to the HUD and triggers a full total win update. Its feature win
        /// holder saved win is reset when its flight ends.
        /// </summary>
        public AbstractAction CollectMultiplers(List<Game197MultiplierInfo> infos)
        {
            AbstractAction result;
            if (infos == null || !infos.Any<Game197MultiplierInfo>())
            {
                result = new EmptyIntervalAction(0);
            }
            else
            {
                List<AbstractAction> list = new List<AbstractAction>();
                list.Add(new FuncIntervalAction(delegate ()
                {
                    this._fadeReelsProvider.EnableFade(false);
                }, true));
                list.Add(new EmptyIntervalAction(300));
                foreach (Game197MultiplierInfo info in infos)
                {
                    var offset = new Vector2D(0f, this._reelsEngine.InternalConfig.SymbolSize.Y * 2f);

                    List<AbstractAction> list2 = new List<AbstractAction>();
                    // The activator position is mapped to its reel and then to row 0 of that reel,
                    // so the flight starts from the reel's top cell whatever row the activator is
                    // in.
                    int reel = this._reelsEngine.GetReelByPosition(info.ActivatorPosition);
                    int reelPos = this._reelsEngine.GetPosition(reel, 0);
                    Entity activatorEntity = this._reelsEngine.GetReelStopedEntities(reelPos, true).FirstOrDefault<Entity>();
                    // anim_12 is chosen only during free spins that are past their started event
                    // and whose name contains 12. The base game and the starting response get
                    // anim_2.
                    string animationName = (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("12")) ? "anim_12" : "anim_2";

                    var infoSceneFlyData = CollectSceneOnIconToHudWithCustomOffset(reelPos, info.Multiplier, offset, true, false, featureFlyState: animationName);
                    list2.Add(new FuncIntervalAction(delegate ()
                    {
                        this._reelsSoundModel.GetSoundInstance("collect_to_hud").Stop("");
                        this._reelsSoundModel.GetSoundInstance("collect_to_hud").Play("");
                        this._reelsEngine.StartAnimation(activatorEntity, "collect");
                    }, true));
                    list2.Add(infoSceneFlyData.Item1);
                    list2.Add(infoSceneFlyData.Item2);
                    list2.Add(new FuncIntervalAction(delegate ()
                    {
                        // The saved win is reset before the display update. The update then uses
                        // the response totals directly, not totals less a held feature win.
                        this._featureWinHolder.ResetSavedWin();
                        this._reelsSoundModel.GetSoundInstance("collect_to_hud").Stop("");
                        this._reelsEngine.StopAnimation(activatorEntity, "collect");

                        if (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                        {
                            this.TotalWinController.AddTotalWin(this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, this._gameStateMachine.CurrentResponse.TotalWin, 600);
                        }
                        else
                        {
                            this.TotalWinController.ShowTotalWin(this._gameStateMachine.CurrentResponse.TotalWin, 600);
                        }
                        this._balanceUpdater.ResumeUpdate(true);
                    }, true));
                    list2.Add(new EmptyIntervalAction(800));
                    list.Add(new SequenceAction(list2));
                }
                // The fade-off step, the 300 pause and every multiplier sequence all share this
                // parallel group. All multipliers fly at once, and the pause does not hold them
                // back, unlike in CollectCredits.
                result = new ParallelAction(list);
            }
            return result;
        }
    }
}
