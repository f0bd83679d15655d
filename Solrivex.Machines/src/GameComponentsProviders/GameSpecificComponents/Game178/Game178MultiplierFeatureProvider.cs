/*
 * Builds the animations that collect this game's tumble win. Credit and multiplier prize symbols
 * on the stopped reels fly into the tumble-win display, the server's multiplier total is applied,
 * and the final win is shown with an optional big-win popup. OnAnimation serves winning spins
 * without a scatter win. OnBeginFreeSpins serves spins with a scatter win and first adds that win
 * to the display. Both wait for the lightning feature to report AllPlayed, then build
 * ApplyTumbleWin lazily and follow it with ShowFinalWins. Prize data comes from the current
 * response, preferring the last collapse round's groups, and _tumbleWin's Value and Mult are the
 * shared state the animations change step by step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.EpicWinPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.DynamicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    public class Game178MultiplierFeatureProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly FlyActionHelper _flyActionProvider;
        private readonly CollapseReelsEngineV2 _reelsEngine;
        private readonly Game178TumbleWin _tumbleWin;
        /// <summary>
        /// Delay that DelayBeforeBeginFreeSpins returns when there is a scatter win and the
        /// collapse monitor reports HasIcon(1).
        /// </summary>
        private readonly int _scatterAnimDelay = 625;
        private readonly ServiceContainer _serviceContainer; 
        private readonly Game178FsMultPanel _fsMult;
        private readonly ManualEpicWinPopupProvider _epicWinControllerProvider;
        /// <summary>
        /// Looked up through the provider on every access rather than cached in a field.
        /// </summary>
        private ManualEpicWinPopupController epicWinPopupController => _epicWinControllerProvider.GetController();
        private readonly ISoundPlayer _soundPlayer;
        private readonly Index _iconComponentIndex;
        private readonly NewIconsReelsReelCollapseMonitor _reelCollapseMonitor;
        private readonly Game178LightningFeatureProvider _lightningFeatureProvider;
        /// <summary>
        /// Feature scene passed to every fly animation below, always together with the icon_txt
        /// text field.
        /// </summary>
        private string _sceneName = "feature_multipliers.scene";

        private readonly IFadeReelsProvider _fadeReelsProvider;
        
        private readonly IThorFeatureProvider _thorFeatureProvider;

        public Game178MultiplierFeatureProvider(ServiceContainer serviceContainer)
        {
            _soundPlayer = serviceContainer.GetService<ISoundPlayer>();
            _serviceContainer = serviceContainer;
            _fsMult = serviceContainer.GetService<Game178FsMultPanel>();
            _tumbleWin = serviceContainer.GetService<Game178TumbleWin>();
            _flyActionProvider =
                serviceContainer.GetService<IFlyActionHelper>() as FlyActionHelper;
            _epicWinControllerProvider =
                serviceContainer.GetService<EpicWinPopupProvider>() as ManualEpicWinPopupProvider;
            _gameStateMachine =
                serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;

            _reelsEngine = (CollapseReelsEngineV2)serviceContainer
                .GetService<ISlotGameEngineProvider>()
                .GameEngine;
            // Component index used to read each stopped entity's Node, whose state is switched to
            // collect during the flights.
            _iconComponentIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            
            _reelCollapseMonitor = serviceContainer.GetService<NewIconsReelsReelCollapseMonitor>();
            _lightningFeatureProvider = serviceContainer.GetService<Game178LightningFeatureProvider>();
            _fadeReelsProvider = serviceContainer.GetService<IFadeReelsProvider>();

            _thorFeatureProvider = serviceContainer.GetService<IThorFeatureProvider>();
        }

        /// <summary>
        /// First win position typed scatter in the current response, or null when there is no
        /// response, no positions or no scatter; it is re-read on every access.
        /// </summary>
        private ReelWinPostion ScatterWinPosition =>
            _gameStateMachine?.CurrentResponse?.WinPositions?.FirstOrDefault(winPos =>
                winPos.Type == "scatter");

        private bool HasScatterWin => ScatterWinPosition != null;

        /// <summary>
        /// Server-side total multiplier group, read only from the response's top-level groups; when
        /// it is null, ApplyTumbleWin skips every collect animation.
        /// </summary>
        private SpecialSymbolGroup FinalMultGroup => _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "Multiplier");


        private IEnumerable<SpecialSymbolGroup> ReelMultGroups => GetPrizeGroups("multiplier");

        /// <summary>
        /// Uses the last collapse round's groups when AdditionalData is an
        /// InternalCollapsingSpecGroup with at least one round, otherwise the response's own
        /// groups, and keeps SymbolPrice groups of the given subtype; the subtype match is
        /// case-sensitive, and a null group list yields an empty sequence.
        /// </summary>
        private IEnumerable<SpecialSymbolGroup> GetPrizeGroups(string subtype)
        {
            var rounds =
                (_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup)
                ?.Groups;

            var specialGroups =
                rounds == null || rounds.Count == 0
                   ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                   : rounds.LastOrDefault()?.SpecialSymbolGroups;
            return specialGroups?.Where(group =>
                           group.Type == "SymbolPrice" && group.SubType == subtype) ??
                       Enumerable.Empty<SpecialSymbolGroup>();
        }

        /// <summary>
        /// Only credit groups with a positive CollectCount are kept; a null count is treated as
        /// zero, so such a group is dropped.
        /// </summary>
        private IEnumerable<SpecialSymbolGroup> CreditGroups =>
            GetPrizeGroups("Credit").Where(group => group.CollectCount.GetValueOrDefault() > 0);

        public bool HasCreditWin => CreditGroups.Count() > 0;

        /// <summary>
        /// True in free spins except on the spin whose free-spin event is started, so the
        /// triggering spin never adds the free-spin multiplier.
        /// </summary>
        private bool InFreeSpins => _gameStateMachine.CurrentResponse.IsFreeSpins &&
                                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started";

        public AbstractAction ApplyTumbleWin()
        {
            var finalMultGroup = FinalMultGroup;
            // With no final multiplier group, nothing flies: the win is the collapse rounds' total
            // plus any scatter win, e.g. 12.5 + 3 = 15.5, passed straight to the apply action.
            if (finalMultGroup == null)
            {
                var additionalData = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                double reelWin = additionalData != null
                    ? Game176CollapseRoundHelper.GetTotalWin(additionalData)
                    : 0;
                var scatterWinPosition = ScatterWinPosition;
                double scatterWin = scatterWinPosition?.Win ?? 0;
                double totalWin = reelWin + scatterWin;
                return new Game178ApplyMultipliedWinAction(_serviceContainer, totalWin);
            }
            // Scene positions of the tumble text and the tumble holder, used as fly targets for
            // multipliers and credits respectively.
            var globalMultTextPos = _flyActionProvider.GetDestinationMovingScenePosition(_tumbleWin.TextNode);
            var globalCreditPos = _flyActionProvider.GetDestinationMovingScenePosition(_tumbleWin.Holder);

            bool isFirst = true;
            int finalMult = 0;
            Stack<Vector2D> localMultPos = new Stack<Vector2D>();
            AbstractAction action = new EmptyIntervalAction(0);
            // Credits collect by reel ascending, then by line ascending.
            var creditGroups = CreditGroups.OrderBy(group => _reelsEngine.GetReelByPosition(group.FirstPosition)).ThenBy(group => _reelsEngine.GetLineByPosition(group.FirstPosition)).ToList();

            // Tumble value once every credit has landed, so multiplier targets are laid out for
            // the final display; e.g. value 10 plus credits 5 and 2.5 gives 17.5.
            var creditWin = _tumbleWin.Value + creditGroups.Sum(group => group.TotalJackPotWin.GetValueOrDefault());
            // In free spins with a non-zero free-spin multiplier, that multiplier flies first from
            // its panel to the start position and is added to Mult midway; its centre position
            // seeds the stack and suppresses the extra start push below.
            if (InFreeSpins && _fsMult.Value.GetValueOrDefault() != 0)
            {
                int fsMult = _fsMult.Value.Value;
                finalMult = fsMult;
                var startPos = globalMultTextPos + _tumbleWin.GetStartOfMult(finalMult, creditWin);
                var firstMultPos = globalMultTextPos + _tumbleWin.GetCenterOfMult(finalMult, creditWin);
                localMultPos.Push(firstMultPos);
                isFirst = false;
                action = new SequenceAction(
                    _soundPlayer.Play("collect"),
                    _flyActionProvider.CollectFromHolderToPosition(_fsMult.MultText, startPos, fsMult, true, true, _sceneName, "icon_txt", "text_sum").ToSequenceWithMidAction(new SequenceAction(
                        new FuncIntervalAction(()=> _tumbleWin.Mult += fsMult),
                        _soundPlayer.Play("collect_toTumble"))));
            }
            var delay = 500;
            // Multiplier groups go by reel ascending but line descending, unlike the credits.
            var groups = ReelMultGroups.OrderBy(group => _reelsEngine.GetReelByPosition(group.FirstPosition))
                .ThenByDescending(group => _reelsEngine.GetLineByPosition(group.FirstPosition)).ToList();
            // Each group pushes the centre position for the running multiplier total, and the
            // first group pushes a start position before it when no free-spin multiplier did.
            // Example with counts 2 and 3 and no free-spin multiplier: pushes are start(2),
            // centre(2), centre(5).
            foreach (var group in groups)
            {
                var collectCount = group.CollectCount.Value;
                finalMult += collectCount;
                var multPos = globalMultTextPos + _tumbleWin.GetCenterOfMult(finalMult, creditWin);
                if (isFirst)
                {
                    var firstCreditPos = globalMultTextPos + _tumbleWin.GetStartOfMult(finalMult, creditWin);
                    localMultPos.Push(firstCreditPos);
                    isFirst = false;
                }

                localMultPos.Push(multPos);
            }

            var entities = new List<AbstractAction>();
            

            
            var collectAudioName = "collect";
            AbstractAction crash = new EmptyIntervalAction(0);
            // The thor before-collect and after-collect actions run only when there are credits to
            // collect; otherwise both stay empty.
            if (creditGroups.Count != 0)
            {
                crash = _thorFeatureProvider.BeforeCollect();
            }
            
            AbstractAction finish = new EmptyIntervalAction(0);
            if (creditGroups.Count != 0)
            {
                finish = _thorFeatureProvider.AfterCollect();
            }

            // Each credit icon switches to its collect state while its value flies to the holder,
            // and Value grows by that credit midway through the flight.
            foreach (var group in creditGroups)
            {

                var creditValue = group.TotalJackPotWin.Value;
                var entity = _reelsEngine.GetReelStopedEntities(group.FirstPosition)
                    .First();
                var node = entity.Get<Node>(_iconComponentIndex);
                var collect =
                    new ParallelAction(
                        new ChangeStateAndWaitDurationAction(node, collectAudioName),
                        new SequenceAction(_flyActionProvider.CollectFromIconToMachineHolder(
                            group.FirstPosition, globalCreditPos, creditValue, isMultiplier: false,
                            featureSceneName: _sceneName, textField: "icon_txt", featureFlyState: $"text_{group.SymbolId}").ToSequenceWithMidAction(new SequenceAction(
                                new FuncIntervalAction(()=> _tumbleWin.Value += creditValue),
                            _soundPlayer.Play("collect_toTumble")))

                        ));
                entities.Add(collect);
            }

            if (creditGroups.Count != 0)
            {
                // Adds a pause entry between the credit flights and the multiplier flights.
                entities.Add(new EmptyIntervalAction(delay));
            }

            foreach (var group in groups)
            {
                var multValue = group.CollectCount.Value;
                var entity = _reelsEngine.GetReelStopedEntities(group.FirstPosition)
                    .First();
                var node = entity.Get<Node>(_iconComponentIndex);
                var drawableInd =
                    entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                // An entity with drawable index 22 gets no collect animation, although its count
                // has already gone into finalMult and into the position stack.
                if (drawableInd == 22)
                {
                    continue;
                }
                // Pops are last-in-first-out while groups are walked in push order, so in the
                // example above the first group takes centre(5) and the second takes centre(2).
                var targetPos = localMultPos.Pop();
                var collect =
                    new ParallelAction(
                        new ChangeStateAndWaitDurationAction(node, collectAudioName),
                        new SequenceAction(_flyActionProvider.CollectFromIconToMachineHolder(
                            group.FirstPosition, targetPos, multValue, isMultiplier: true,
                            featureSceneName: _sceneName, textField: "icon_txt", featureFlyState: $"text_{group.SymbolId}").ToSequenceWithMidAction(new SequenceAction(
                                new FuncIntervalAction(()=> _tumbleWin.Mult += multValue),
                            _soundPlayer.Play("collect_toTumble")))

                        ));
                entities.Add(collect);
            }

            // The free-spin multiplier flight runs first, then all credit and multiplier entries
            // are combined by ToParallelWithInterval with the delay.
            var actualCollect = new SequenceAction(action, entities.ToParallelWithInterval(delay));

            // Mult is then set to the server's total, replacing the sum built up during the
            // flights. After a pause, Mult resets to 0 and Value jumps to the server's final win
            // while the after-collect action plays.
            var multValueTotal = finalMultGroup.CollectCount.Value;
            var finalWin = finalMultGroup.PositionsWin[0].Value;
            return new SequenceAction(
                crash,
                actualCollect,
                new FuncIntervalAction(() => _tumbleWin.Mult = multValueTotal),
                new EmptyIntervalAction(600),
                new ParallelAction(new EmptyIntervalAction(1200), new FuncIntervalAction(() =>
                {
                    _tumbleWin.Mult = 0;
                    _tumbleWin.UpdateTime = 1200;
                    _tumbleWin.Value = finalWin;
                }), finish),
                new Game178ApplyMultipliedWinAction(_serviceContainer, finalWin)
                );
        }

        private AbstractAction BigWin()
        {
            // The popup is built from the whole current response.
            return epicWinPopupController.BuildPopupAction(_gameStateMachine.CurrentResponse);
        }

        private AbstractAction ShowFinalWins()
        {
            // The final win is applied first; the big-win popup follows after a 600 delay, and
            // only when it is not empty.
            return new SequenceAction(new Game178ApplyFinalWinAction(_serviceContainer),
                new AddDelayBeforeIfNotEmpty(BigWin(), 600));
        }

        public AbstractAction OnAnimation()
        {
            // Wins below 0.1 get no animation here, and scatter wins are left to OnBeginFreeSpins.
            if (_gameStateMachine.CurrentResponse.TotalWin < 0.1 || HasScatterWin)
            {
                return new EmptyIntervalAction(0);
            }
            // The condition wait blocks until the lightning feature reports AllPlayed. LazyAction
            // delays building ApplyTumbleWin until then, so it reads the tumble state as it stands
            // after the lightning.
            return new WithLockedBalance(_serviceContainer, new SequenceAction(
                new EmptyIntervalAction(300),
                new ConditionIntervalAction(() => _lightningFeatureProvider.AllPlayed).WithDuration(-1),
                new LazyAction(() => new AddDelayAfterIfNotEmpty(ApplyTumbleWin(), 600)),
                ShowFinalWins()));
        }

        private AbstractAction AddScatterWinToTumble()
        {
            // Adds the scatter win to the tumble value when the action runs, not when it is built.
            // It relies on a scatter win being present, which OnBeginFreeSpins checks first.
            return new SequenceIntervalAction(
                new FuncIntervalAction(() =>
                {
                    var scatterPos = ScatterWinPosition;
                    _tumbleWin.Value += scatterPos.Win;
                }),
                new EmptyIntervalAction(600)
            );
        }

        public AbstractAction DelayBeforeBeginFreeSpins()
        {
            // Gives the scatter animation time only when there is a scatter win and the collapse
            // monitor reports HasIcon(1); otherwise the delay is zero.
            if (HasScatterWin && _reelCollapseMonitor.HasIcon(1))
            {
                return new EmptyIntervalAction(_scatterAnimDelay);
            }
            return new EmptyIntervalAction(0);
        }

        
        public AbstractAction OnBeginFreeSpins()
        {
            // Runs only for scatter wins of at least 0.1, the case that OnAnimation leaves out.
            if (_gameStateMachine.CurrentResponse.TotalWin < 0.1 || !HasScatterWin)
            {
                return new EmptyIntervalAction(0);
            }
            // Reel fade is switched off, then the scatter win joins the tumble value before
            // anything is collected, so creditWin in ApplyTumbleWin includes it.
            return new WithLockedBalance(_serviceContainer, new SequenceAction(
                new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false)),
                new EmptyIntervalAction(300),
                AddScatterWinToTumble(),                
                new ConditionIntervalAction(() => _lightningFeatureProvider.AllPlayed).WithDuration(-1),
                new LazyAction(() => new AddDelayAfterIfNotEmpty(ApplyTumbleWin(), 600)),
                new EmptyIntervalAction(800),
                ShowFinalWins()));
        }
    }
}
