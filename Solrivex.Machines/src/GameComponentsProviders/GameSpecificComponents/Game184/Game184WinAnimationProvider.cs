/*
 * Builds the win presentation for this game around the base win animation. Before the base
 * animation it hides the respin counter when symbols were deactivated, runs the connect feature,
 * and plays the bonus awards marked as awarded before win lines. After the win lines it shows the
 * final total, unlocks the balance and plays the awards marked as awarded after win lines, all at
 * once. OnWinLines chooses how the footer's total win counts up from the current response. All of
 * these read the shared ConnectedSymbolActivated and ConnectedSymbolDeactivated groups, which are
 * released in Deinitialize.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184
{
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using ReelEngine.Actions.Infra;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using BonusFeatures;
    using Constants;
    using Connect;
    using Game176;
    using Game178;
    using Solrivex.Common.Services;
    using Solrivex.Machines.Slots.Common.Footer.Controllers;
    using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Helpers;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Respins;
    using Solrivex.Machines.Slots.ReelsEngine.Actions.EntityActions;

    public class Game184WinAnimationProvider : ExtendedSlotGameComponentProvider
    {
        private readonly Game184BonusFeatureProviderFactory _bonusFeatureProviderFactory;
        /// <summary>
        /// Ordered list of activated connected-symbol groups in the current response; the last item
        /// marks the final award.
        /// </summary>
        private readonly ResponseDependentSpecialSymbolGroups _bonusGroups;
        private readonly ResponseDependentSpecialSymbolGroup _deactivatedGroup;
        private readonly Game184ConnectFeatureProvider _connectActionProvider;
        private readonly IRespinCounter _respinCounter;
        private readonly Game184Constants _constants;
        private readonly Lazy<FastSpinsController> _fastSpinsController;
        private readonly ITotalWinControllerProvider _totalWinControllerProvider;
        private readonly IBalanceUpdater _balanceUpdater;

        public Game184WinAnimationProvider(ServiceContainer serviceContainer)
            : base(serviceContainer)
        {
            _bonusFeatureProviderFactory = serviceContainer.GetService<Game184BonusFeatureProviderFactory>();
            // The fast-spins controller is resolved on first use, in ApplyFinalWin, not at
            // construction.
            _fastSpinsController = new Lazy<FastSpinsController>(serviceContainer.GetService<FastSpinsController>);
            _totalWinControllerProvider = serviceContainer.GetService<ITotalWinControllerProvider>();
            _balanceUpdater = serviceContainer.GetService<IBalanceUpdater>();
            _bonusGroups = new ResponseDependentSpecialSymbolGroups(_gameStateMachine, SpecialSymbolGroupType.ConnectedSymbolActivated);
            _deactivatedGroup = new ResponseDependentSpecialSymbolGroup(_gameStateMachine, SpecialSymbolGroupType.ConnectedSymbolDeactivated);
            _connectActionProvider = serviceContainer.GetService<Game184ConnectFeatureProvider>();
            _respinCounter = serviceContainer.GetService<IRespinCounter>();
            _constants = serviceContainer.GetService<Game184Constants>();
        }

        private AbstractAction BeforeWinLinesAction()
        {
            if (!_bonusGroups.HasValue)
            {
                return new EmptyIntervalAction(0);
            }

            // The first Coins or Jackpot group is passed to every feature action as the first
            // award that carries a value.
            var firstWinWithValue = _bonusGroups.Value.FirstOrDefault(group => group.SubType == Game184SpecialSymbolGroupType.Coins
                                                                               || group.SubType == Game184SpecialSymbolGroupType.Jackpot);
            var lastGroup = _bonusGroups.Value[_bonusGroups.Value.Count - 1];
            // Each award is flagged when it is the response's last group, even if that group is
            // filtered out here, and a DelayBeforeCollect pause always comes first.
            return _bonusGroups.Value.Where(group => Game184BonusTypes.AwardedBeforeWinLines.Contains(group.SubType))
                                     .Select(current => _bonusFeatureProviderFactory.CreateFeatureAction(current, firstWinWithValue, current == lastGroup))
                                     .Prepend(new EmptyIntervalAction(_constants.DelayBeforeCollect)).ToList().ToSequence();
        }

        private AbstractAction AfterWinLinesAction()
        {
            var firstWinWithValue = _bonusGroups.Value.FirstOrDefault(group => group.SubType == Game184SpecialSymbolGroupType.Coins
                                                                               || group.SubType == Game184SpecialSymbolGroupType.Jackpot);
            // Unlike BeforeWinLinesAction, this reads _bonusGroups.Value without first checking
            // HasValue.
            var lastGroup = _bonusGroups.Value.LastOrDefault();

            return new SequenceAction(
                ApplyFinalWin(),
                _bonusGroups.Value.Where(group => Game184BonusTypes.AwardedAfterWinLines.Contains(group.SubType))
                    .Select(current => _bonusFeatureProviderFactory.CreateFeatureAction(current, firstWinWithValue, current == lastGroup)).ToList().ToParallel());
        }

        public AbstractAction ApplyFinalWin()
        {
            var spinResponse = _gameStateMachine.CurrentResponse;
            var totalWinController = _totalWinControllerProvider.Controller;
            // Once a free-spins round is past its Started spin, the round total is shown;
            // otherwise it is this spin's own win.
            var totalWin = spinResponse.IsFreeSpins && spinResponse.FreeSpinsInfo.Event != FreeSpinsEvent.Started
                        ? spinResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault()
                        : spinResponse.TotalWin;
            // Totals under 0.1 show nothing and leave the balance as it is.
            if (totalWin < 0.1)
            {
                return new EmptyIntervalAction(0);
            }

            return new SequenceAction(new FuncIntervalAction(() =>
            {
                totalWinController.ShowTotalWin(totalWin, 600);
                _balanceUpdater.UnlockBalance();
                // Balance updates resume only outside free spins or on their Started spin; the
                // argument is true when fast spins are off.
                if ((!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == FreeSpinsEvent.Started))
                {
                    _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable);
                }
            }, true));
        }

        private AbstractAction Disconnect()
        {
            return _deactivatedGroup.HasValue ? _respinCounter.Hide() : new EmptyIntervalAction(0);
        }

        public AbstractAction OnAnimation(AbstractAction baseAction)
        {
            // Order: counter hide, connect, pre-win-line awards, then the base animation.
            return new SequenceAction(Disconnect(), _connectActionProvider.Connect(), BeforeWinLinesAction(), baseAction);
        }

        public AbstractAction OnRegularSpins(AbstractAction baseAction)
        {
            // During free spins the base action is returned unchanged. Otherwise the win-line
            // count-up, with 600 added after it when it is not empty, and the after-win-line step
            // run in parallel with the base action.
            return CurrentResponse.IsFreeSpins
                       ? baseAction
                       : new ParallelAction(baseAction, new SequenceAction(new LazyAction(() => new AddDelayAfterIfNotEmpty(OnWinLines(), 600)), AfterWinLinesAction()));
        }

        public AbstractAction OnShortWinLines(AbstractAction baseAction)
        {
            // Unlike regular spins, the after-win-line step waits until both the base action and
            // the win-line count-up finish.
            return new SequenceAction(new ParallelAction(baseAction, new LazyAction(() => new AddDelayAfterIfNotEmpty(OnWinLines(), 600))), AfterWinLinesAction());
        }

        public AbstractAction OnWinLines()
        {
            var totalWinController = _totalWinControllerProvider.Controller;
            var winLineWinGroup = CurrentResponse?.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == SpecialSymbolGroupType.WinLineSumWin);

            if (winLineWinGroup == null)
            {
                return new EmptyIntervalAction(0);
            }

            // Needs both a spin win and a win-line jackpot total of at least 0.1.
            if (CurrentResponse.TotalWin < 0.1 || winLineWinGroup.TotalJackPotWin < 0.1)
            {
                return new EmptyIntervalAction(0);
            }

            // Outside free spins this is false, and it is also false on the GroupSwitched event
            // into a Free group; in those cases the spin win is counted from its jackpot part.
            var needShowGroupsFs = CurrentResponse.IsFreeSpins && (CurrentResponse.FreeSpinsInfo.Event != FreeSpinsEvent.GroupSwitched || CurrentResponse.FreeSpinsInfo.Name != FreeSpinsGroupType.Free);
            if (!needShowGroupsFs || CurrentResponse.FreeSpinsInfo.Event == FreeSpinsEvent.Started)
            {
                return new FuncIntervalAction(() => totalWinController.AddTotalWin(CurrentResponse.TotalWin, winLineWinGroup.TotalJackPotWin.GetValueOrDefault(), 600), true);
            }

            // Amount collected earlier in the round. Example: round total 50 and spin win 20 give
            // 30, so the last branch adds 30 then 20.
            var difference = CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - CurrentResponse.TotalWin;
            const double minimalDelta = 0.1;
            var isTotalSame = difference < minimalDelta;
            if (isTotalSame)
            {
                // Round total equals the spin win. With a coin or jackpot award worth 5 out of 20,
                // this adds 5 and then 15; with no such award, 20 is shown at once.
                var firstBonusWithWin = _bonusGroups.Value.FirstOrDefault(group => group.SubType == Game184SpecialSymbolGroupType.Coins
                                                                     || group.SubType == Game184SpecialSymbolGroupType.Jackpot);
                if (firstBonusWithWin == null)
                {
                    return new FuncIntervalAction(
                        () => totalWinController.ShowTotalWin(CurrentResponse.TotalWin, 600), true);
                }

                return new FuncIntervalAction(
                    () => totalWinController.AddTotalWin(firstBonusWithWin.TotalJackPotWin.GetValueOrDefault(), CurrentResponse.TotalWin - firstBonusWithWin.TotalJackPotWin.GetValueOrDefault(), 600),
                    true);
            }

            return new FuncIntervalAction(() => totalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - CurrentResponse.TotalWin, CurrentResponse.TotalWin, 600), true);
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            _bonusGroups.Dispose();
            _deactivatedGroup.Dispose();
        }
    }
}
