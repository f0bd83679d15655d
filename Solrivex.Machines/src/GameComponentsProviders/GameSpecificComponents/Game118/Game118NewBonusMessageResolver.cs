/*
 * Customizes a slot game's bonus handling, win-line animation and footer total-win display. The
 * bonus resolver reorders a round's selected buttons before handing the response to the base
 * resolver. The line action provider and the total-win listener both look for special symbol
 * groups of type "UpdateSpin" whose SubType is not "replace". When such a group is present, the
 * provider shortens the win-line sequence and the listener skips its total-win updates. The
 * controller provider builds its controller lazily from the view passed to Initialize, and that
 * controller installs the listener.
 */
using Solrivex.Features.Bonus.Resolvers;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Messaging;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.Common.Footer;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118
{
    internal class Game118NewBonusMessageResolver: NewBonusMessageResolver
    {
        public Game118NewBonusMessageResolver(BonusContext bonusContext, Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>> updateBonusFinishPropertiesWithCurrent, IConfiguration configuration) 
            : base(bonusContext, updateBonusFinishPropertiesWithCurrent, configuration, false) { }

        /// <summary>
        /// Puts buttons with routingIndex 0 first and buttons with a positive routingIndex after
        /// them, keeping each group's original order, then writes the list back into the response
        /// before the base resolver runs. Buttons with a negative routingIndex match neither filter
        /// and drop out. Example: indexes [2, 0, 1, 0] become [0, 0, 2, 1].
        /// </summary>
        public override List<BonusMessage> UpdateBonus(IBonusResponse bonusResponse)
        {
            IBonusResponse response = bonusResponse;

            // A null or empty button list is passed through untouched.
            if (response.currentRound != null && response.currentRound.selectedButtons != null && response.currentRound.selectedButtons.Any())
            {
                IEnumerable<IRoundButton> moneyButtons = response.currentRound.selectedButtons
                    .Where(arg => arg.routingIndex > 0);
                IEnumerable<IRoundButton> jpButtons = response.currentRound.selectedButtons
                    .Where(arg => arg.routingIndex == 0);

                // The Where queries are lazy, so copying them into a new list evaluates both
                // against the original list before the property is replaced.
                List<IRoundButton> buttons = new List<IRoundButton>(jpButtons);
                buttons.AddRange(moneyButtons);

                response.currentRound.selectedButtons = buttons;
            }
            return base.UpdateBonus(response);
        }
    }

    internal class Game118NwaysLineActionProvider : NWaysLineActionProvider
    {
        private IFadeReelsProvider _fadeReelsProvider;

        public Game118NwaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true)
            : base(container, repeatWinLineSound)
        {
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
        }


        /// <summary>
        /// Calls the base first, then assigns WinLineAction, ShortWinLineAction and
        /// SpecialLineAction, overwriting whatever the base call left there. With a feature group
        /// present, the sequence plays only the short win-line pass and then turns reel fading off.
        /// Otherwise it plays the short pass followed by the full pass, which repeats the win-line
        /// sound only if the constructor flag allowed it.
        /// </summary>
        public override void Update(IReelSoundModel reelSound, List<Line> winLines,
                                List<List<int>> viewReels, IList<ReelWinPostion> winPositions,
                                IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            ShortNWaysLinesAction shortWinLineAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            NWaysLinesAction winLineAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            SpecialNWaysAction specialWinLineAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // A feature group is an "UpdateSpin" group whose SubType is anything but "replace";
            // groups with SubType "replace" do not count.
            var haveFS = GetFeatureSymbols(specialSymbolGroups)
                .FirstOrDefault(arg => arg.SubType != "replace") != null;
            if (haveFS)
            {
                WinLineAction = new SequenceAction(shortWinLineAction, new FuncIntervalAction(() =>
                    _fadeReelsProvider.EnableFade(false)));
            }
            else
            {
                WinLineAction = new SequenceAction(shortWinLineAction, winLineAction);
            }
            
            ShortWinLineAction = shortWinLineAction;
            SpecialLineAction = specialWinLineAction;
        }

        /// <summary>
        /// Returns an empty list for null or empty input, and otherwise a new list of the groups
        /// typed "UpdateSpin", so callers can enumerate the result without a null check.
        /// </summary>
        protected virtual List<SpecialSymbolGroup> GetFeatureSymbols(IList<SpecialSymbolGroup> specialSymbolGroups)
        {
            return specialSymbolGroups == null || !specialSymbolGroups.Any()
                ? new List<SpecialSymbolGroup>()
                : specialSymbolGroups.Where(arg => arg.Type == "UpdateSpin").ToList();

        }

    }

    /// <summary>
    /// Creates its controller once, on the first read of Controller, using whatever view Initialize
    /// has stored by then. Initialize must therefore run before that first read, because a later
    /// call does not reach the controller that was already built.
    /// </summary>
    internal class Game118TotalWinControllerProvider: ITotalWinControllerProvider
    {
        private Game118TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game118TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game118TotalWinController(_totalWinView, _container);
                }

                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }

    public class Game118TotalWinController: TotalWinController
    {
        public Game118TotalWinController(ITotalWinView buttonView, ServiceContainer container) :
            base(buttonView, container, 0, false, true, true)
        {

        }

        /// <summary>
        /// Swaps in the game-specific listener so that the state-machine callbacks below drive this
        /// controller.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game118TotalWinMachineListener(container, this);
        }
    }

    /// <summary>
    /// Every override first checks for a feature group using the same rule as the line action
    /// provider, and returns without touching the total win when one exists.
    /// </summary>
    internal class Game118TotalWinMachineListener : TotalWinMachineListener
    {
        public Game118TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController) {}

        public override void OnBonusExited(ISpinResponse current, ISpinResponse previous)
        {
            SpecialSymbolGroup haveFS = GetFeatureSymbols(current)
                .FirstOrDefault(arg => arg.SubType != "replace");

            if (haveFS != null)
            {
                return;
            }

            // Mid-series free spins add to the running free-spins total. The first and last free
            // spins, and every regular spin, show the spin's own total win instead.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started" &&
                current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            SpecialSymbolGroup haveFS = GetFeatureSymbols(current)
                .FirstOrDefault(arg => arg.SubType != "replace");

            if (haveFS != null)
            {
                return;
            }

            // Unlike OnBonusExited, only the "started" event is excluded here, so the finishing
            // free spin also adds to the running total.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            SpecialSymbolGroup haveFS = GetFeatureSymbols(currentResponse)
                .FirstOrDefault(arg => arg.SubType != "replace");

            if (haveFS != null)
            {
                return;
            }   

            base.OnEndOfFreeSpinsEntered(currentResponse, previousResponse);
        }

        public override void OnBeginBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            SpecialSymbolGroup haveFS = GetFeatureSymbols(currentResponse)
                .FirstOrDefault(arg => arg.SubType != "replace");

            if (haveFS!=null)
            {
                return;
            }

            base.OnBeginBonusEntered(currentResponse, previousResponse);
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            SpecialSymbolGroup haveFS = GetFeatureSymbols(current)
                .FirstOrDefault(arg => arg.SubType != "replace");

            if (haveFS != null)
            {
                return;
            }

            // During free spins this handler does nothing.
            if (!current.IsFreeSpins)
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        protected virtual List<SpecialSymbolGroup> GetFeatureSymbols(ISpinResponse current)
        {
            // The null-conditional check makes a null response yield an empty list rather than
            // throwing.
            return current?.SpecialSymbolGroups == null || !current.SpecialSymbolGroups.Any()
                ? new List<SpecialSymbolGroup>()
                : current.SpecialSymbolGroups.Where(arg => arg.Type == "UpdateSpin").ToList();

        }
    }
}
