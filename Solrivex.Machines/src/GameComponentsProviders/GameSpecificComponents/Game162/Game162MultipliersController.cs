/*
 * Drives a multiplier feature for a collapsing-reels slot game. The constructor appends steps to
 * three game-state enter actions: Accelerate resets the "mult_ui" meter, EndCollapseState
 * multiplies the total win, and BeginScatter multiplies the total win on a scatter spin.
 * MultipliersAction flies the "SymbolPrice" icons that sit on winning lines into "mult_ui" and
 * then updates the meter text. The multiply steps fly the multiplier from "mult_ui" to the
 * footer's total-win holder and then add the win. Every step reads the current response, whose
 * AdditionalData is cast to InternalCollapsingSpecGroup for its groups, collapse counter and
 * current round.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Events;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162
{
    internal class Game162MultipliersController : FlyActionHelper
    {
        /// <summary>
        /// Kept so that services can be resolved after construction, as TotalWinController does.
        /// </summary>
        private ServiceContainer _container;

        private readonly Node _root;
        private readonly FreeFallReelsEngineV2 _reelEngine;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        protected ITotalWinController _totalWinController;
        /// <summary>
        /// Resolved on first read and cached afterwards, so the total-win provider is only looked
        /// up when a win is first added.
        /// </summary>
        protected ITotalWinController TotalWinController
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
        private readonly IReelSoundModel _reelsSoundModel;

        public Game162MultipliersController(ServiceContainer container)
            : base(container)
        {

            // Quintic ease-in: the value lags the straight line and then catches up. For 0 to 100
            // at amount 0.5, it gives 100 * 0.03125 = 3.125. GetMultiplierEndFlyAction replaces
            // this function with a Bezier curve, and the curve stays in place after that call.
            InterpolationFunction = (value1, value2, amount) =>
            {
                return value1 + (value2 - value1) * (amount * amount * amount * amount * amount);
            };

            _container = container;

            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            // The cast throws if the engine is of any other type, because reel and line lookups by
            // position need this engine type.
            _reelEngine = (FreeFallReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = _container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // The existing enter action runs first and the multiplier step runs after it. The step
            // is built inside a lambda, so it reads the response that is current when the state is
            // entered, not the one current at construction.
            _gameStateMachine.Accelerate.EnterAction =
                new SequenceAction(_gameStateMachine.Accelerate.EnterAction,
                    new LazyAction(() => DisableMultiplier()));

            _gameStateMachine.EndCollapseState.EnterAction =
                new SequenceAction(_gameStateMachine.EndCollapseState.EnterAction,
                    new LazyAction(() => MultiplyTotalWin()));

            _gameStateMachine.BeginScatter.EnterAction =
                new SequenceAction(_gameStateMachine.BeginScatter.EnterAction,
                    new LazyAction(() => MultiplyTotalScatterWin()));
        }

        /// <summary>
        /// Keeps only the groups whose Type equals marker. A null response or a null group list
        /// gives an empty sequence, and so does an empty marker, because empty types are rejected.
        /// </summary>
        public IEnumerable<SpecialSymbolGroup> GetSpecialSymbolsByMarker(ISpinResponse response, string marker)
        {
            return response?.SpecialSymbolGroups != null
                ? response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker)
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        /// <summary>
        /// Builds the total-win update for the end of a collapse. It does nothing while collapse
        /// rounds remain (the counter is below the group count and the current round is
        /// "collapsingGroup"). It also does nothing on a scatter spin whose collapses are all done,
        /// because MultiplyTotalScatterWin handles that case on BeginScatter.
        /// </summary>
        private AbstractAction MultiplyTotalWin()
        {
            InternalCollapsingSpecGroup response = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
            if (response != null && response.Groups.Count > 0 && response.CollapsingCounter != response.Groups.Count && response.CurrentRound.Type == "collapsingGroup") return new EmptyIntervalAction(); 
            if (_gameStateMachine.CurrentResponse.IsScatter && response != null && response.CollapsingCounter == response.Groups.Count)
            {
                return new EmptyIntervalAction();
            }
            else
            {
                // Uses the multiplier of the last collapse group.
                int multiplier = (_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).Groups.LastOrDefault().Multiplier;

                double totalWin = _gameStateMachine.CurrentResponse.TotalWin;
                // Recovers the win before multiplying. With a TotalWin of 120 and a multiplier of
                // 3, firstWin is 120 - 40 = 80. A multiplier of 0 gives 0, which avoids the
                // division.
                double firstWin = multiplier == 0 ? 0 : _gameStateMachine.CurrentResponse.TotalWin - (_gameStateMachine.CurrentResponse.TotalWin / multiplier);

                // In free spins, the counter runs from this spin's win up to the free-spins total
                // instead.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    totalWin = _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
                    firstWin = _gameStateMachine.CurrentResponse.TotalWin;
                }

                // Without a multiplier, the total is updated directly with no fly animation.
                if (multiplier == 0)
                {
                    return new SequenceAction(UpdateTotalWIn(totalWin, firstWin));
                }

                var actions = new List<AbstractAction> { GetMultiplierEndFlyAction(multiplier, totalWin, firstWin) };

                if (actions.Count == 0) return new EmptyIntervalAction();
                return new SequenceAction(actions);
            }
        }

        /// <summary>
        /// Mirrors MultiplyTotalWin but acts only in the case that MultiplyTotalWin skips: a
        /// scatter spin whose collapse counter has reached the group count. In all other cases it
        /// returns an empty action.
        /// </summary>
        private AbstractAction MultiplyTotalScatterWin()
        {
            var response = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
            if (response != null && response.Groups.Count > 0 && response.CollapsingCounter != response.Groups.Count && response.CurrentRound.Type == "collapsingGroup") return new EmptyIntervalAction();
            if (_gameStateMachine.CurrentResponse.IsScatter && response != null && response.CollapsingCounter == response.Groups.Count)
            {
                int multiplier = (_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).Groups.LastOrDefault().Multiplier;

                double totalWin = _gameStateMachine.CurrentResponse.TotalWin;
                double firstWin = multiplier == 0 ? 0 : _gameStateMachine.CurrentResponse.TotalWin - (_gameStateMachine.CurrentResponse.TotalWin / multiplier);

                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    totalWin = _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
                    firstWin = _gameStateMachine.CurrentResponse.TotalWin;
                }

                if (multiplier == 0)
                {
                    return new SequenceAction(UpdateTotalWIn(totalWin, firstWin));
                }

                var actions = new List<AbstractAction> { GetMultiplierEndFlyAction(multiplier, totalWin, firstWin) };

                if (actions.Count == 0) return new EmptyIntervalAction();
                return new SequenceAction(actions);
            }

            return new EmptyIntervalAction();
        }
        /// <summary>
        /// Takes the meter value from the current round. Once collapses have started, it uses the
        /// price symbols of the most recent collapse group instead of those in the response. For
        /// example, a counter of 2 reads Groups[1].
        /// </summary>
        public AbstractAction MultipliersAction()
        {
            int finalMultiplier = (_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).CurrentRound.Multiplier;
            var groups = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPrice");
            if ((_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).CollapsingCounter > 0)
            {
                groups = (_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).Groups[(_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).CollapsingCounter - 1] != null && (_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).Groups[(_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).CollapsingCounter - 1].SpecialSymbolGroups != null
                ? (_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).Groups[(_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).CollapsingCounter - 1].SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "SymbolPrice")
                : Enumerable.Empty<SpecialSymbolGroup>();
            }
            var actions = new List<AbstractAction> { GetMultiplierFlyAction(groups, finalMultiplier, _gameStateMachine.CurrentResponse.WinLines) };

            if (actions.Count == 0) return new EmptyIntervalAction();
            return new SequenceAction(actions);
        }



        /// <summary>
        /// The leading empty action keeps the parallel list non-empty. Each price symbol whose
        /// first position is in a winning line's icon indexes gets its own sequence: clear the icon
        /// value, restart the "collect" sound, play both fly actions, then stop the sound. These
        /// sequences run in parallel, and the meter update runs after all of them.
        /// </summary>
        public AbstractAction GetMultiplierFlyAction(IEnumerable<SpecialSymbolGroup> groups, int finalMultiplier, List<Line> winlines)
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());

            foreach (var group in groups)
            {
                if (winlines.Any(x => x.IconsIndexes.Contains(group.FirstPosition)))
                {
                    List<AbstractAction> act = new List<AbstractAction>();

                    // The target point is recomputed for each symbol from the current scene
                    // position of "mult_ui".
                    var endPos = GetDestinationMovingScenePosition(_root.FindById("mult_ui"));
                    var endPosition = new Vector2D(endPos.X, endPos.Y);

                    Tuple<AbstractAction, AbstractAction> tup = CollectFromIconToMachineHolder(group.FirstPosition, endPosition, group.CollectCount.GetValueOrDefault(), true, true, "feature_multipliers.scene", "icon_txt", "Mult", null, true, true, true);


                    // The stopped entity at the symbol's reel and row, whose value display is
                    // swapped once the fly starts.
                    Entity entity1 = _reelEngine.GetStopedEntities(_reelEngine.GetReelByPosition(group.FirstPosition), _reelEngine.GetLineByPosition(group.FirstPosition)).FirstOrDefault();

                    // Replaces the icon's value description with one holding 0, so the symbol no
                    // longer shows its multiplier once it starts to fly. The sound is stopped
                    // before it is played so that it restarts from the beginning.
                    act.Add(new FuncIntervalAction(() => { entity1.RemoveComponent("IconValue"); entity1.AddComponent("IconValue", new MultiSceneIconValueDescription("icon_txt", 0f, group.FirstPosition ,null)); _reelsSoundModel.GetSoundInstance("collect")?.Stop(); _reelsSoundModel.GetSoundInstance("collect")?.Play(); }));
                    act.Add(tup.Item1);
                    act.Add(tup.Item2);
                    act.Add(new FuncIntervalAction(() => { _reelsSoundModel.GetSoundInstance("collect")?.Stop(); }));
                    actions.Add(new SequenceAction(act));
                }

            }
            AbstractAction MultiplierAction = new SequenceAction(new ParallelAction(actions), new FuncIntervalAction(() =>
            {
                // A count above 1 means at least one symbol flew besides the placeholder. The
                // meter therefore changes only when something was collected and the multiplier
                // exceeds 1.
                if (finalMultiplier > 1 && actions.Count > 1)
                {
                    _root.FindById("mult_ui").StateMachine.SendEvent(new ParamEvent<string>("update"));
                    var meterTextNodes = _root.FindAllById<TextRendererNode>("Mult_txt");
                    if (meterTextNodes != null && meterTextNodes.Any())
                    {
                        foreach (var meterTextNode in meterTextNodes)
                        {
                            meterTextNode.Text = finalMultiplier.ToString();
                        }
                    }
                }
            }));
            return MultiplierAction;

        }


        /// <summary>
        /// Waits 300, then flies the multiplier from "mult_ui" to the footer's "TotalWinHolder".
        /// The path is a quadratic Bezier curve through a control point half a symbol width to the
        /// right of start position 14. After landing, it adds the win and triggers the footer glow.
        /// </summary>
        public AbstractAction GetMultiplierEndFlyAction(int finalMultiplier, double finalWin, double firstWin)
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(300));

            var startNode = _root.FindById("mult_ui");
            Node footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            Node animNode = footer.FindById("glowAnimation");
            var endNode = footer.FindById("TotalWinHolder");
            Vector2D startPosition1 = GetStartMovingScenePosition(14, new Vector2D(0, 0));

            Vector2D middlePoint = startPosition1 + new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f, 0);

            // Assigned before the collect actions are built, so the fly uses this curve. The curve
            // captures middlePoint from this call.
            InterpolationFunction = (start, end, value) => Vector2D.SquaredBezieInterpolation(start, middlePoint, end, value);
            Tuple<AbstractAction, AbstractAction> tup = CollectFromHolderToMachineHolder(startNode, endNode, finalMultiplier, true, true, "feature_multipliers.scene", "icon_txt", "Mult", true, true, 4);
            actions.Add(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("collect")?.Stop();  _reelsSoundModel.GetSoundInstance("collect")?.Play();
            }));
            actions.Add(tup.Item1);
            actions.Add(tup.Item2);
            actions.Add(new FuncIntervalAction(() => { _reelsSoundModel.GetSoundInstance("collect")?.Stop(); }));


            // The win is added only after the whole fly sequence has finished, so the counter
            // rises when the multiplier lands.
            return new SequenceAction(new SequenceAction(actions), new FuncIntervalAction(() =>
            {           
                    TotalWinController.AddTotalWin(finalWin, firstWin, (int)(10000 * 0.06f));               
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));

            }));



        }


        /// <summary>
        /// Adds the win and plays the footer glow with no fly. It is used when the multiplier is 0.
        /// </summary>
        public AbstractAction UpdateTotalWIn(double finalWin, double firstWin)
        {
                Node footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
                Node animNode = footer.FindById("glowAnimation");
                var endNode = footer.FindById("TotalWinHolder");
                return new SequenceAction(new FuncIntervalAction(() =>
                {
                    TotalWinController.AddTotalWin(finalWin, firstWin, (int)(10000*0.06f));
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));

                }));               
           
        }

        /// <summary>
        /// Runs on Accelerate and sends "default" to the meter's state machine, so each spin starts
        /// with the meter reset.
        /// </summary>
        public AbstractAction DisableMultiplier()
        {
            return new SequenceAction(new FuncIntervalAction(() =>
            {
                _root.FindById("mult_ui").StateMachine.SendEvent(new ParamEvent<string>("default"));
            }));
        }

    }
}
