using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.CashInVegas.UI;
using Solrivex.Features.Common;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.CashInVegas.Slots
{
    /// <summary>
    /// The event panel in a game. The shared sub controller shows the chips, the challenge and the
    /// timer; this controller collapses and expands the panel, moves it aside during free spins
    /// and bonus games, and plays the collect animation for chips won in spins.
    /// </summary>
    public class CashInVegasSlotPanelController : CompositeController<GameOperation, CashInVegasSlotPanel>
    {
        private readonly ICashInVegasManager _cashInVegasManager;
        private readonly ICashInVegasClientEvents _cashInVegasClientEvents;

        public CashInVegasSlotPanelController(CashInVegasSlotPanel view, GameOperation operation,
            ICashInVegasManager cashInVegasManager, ICashInVegasClientEvents cashInVegasClientEvents) : base(view, operation)
        {
            _cashInVegasManager = cashInVegasManager;
            _cashInVegasClientEvents = cashInVegasClientEvents;
        }

        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes => new List<CompositeChildRegistration>
        {
            new CompositeChildRegistration(typeof(CashInVegasPanelSubController), true)
        };

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler<ChipReceivedArgs>(act => _cashInVegasManager.ChipReceived += act, act => _cashInVegasManager.ChipReceived -= act, ChipReceived);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, CollapseRestoreClicked);
            View.OnUpdate += OnUpdate;
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.OnUpdate -= OnUpdate;
        }

        /// <summary>
        /// The panel steps aside while free spins or a bonus game run and comes back after them.
        /// </summary>
        private void OnUpdate()
        {
            var inFeature = Operation.IsFreeSpinsOrBonus();
            if (inFeature && !View.IsHidden)
            {
                View.HideOnFsOrBonus();
            }
            else if (!inFeature && View.IsHidden)
            {
                View.ShowAfterFsOrBonus();
            }

            if (IsEnabled())
            {
                GetChild<CashInVegasPanelSubController>().TryToShowChallengeTooltips();
            }
        }

        private void ChipReceived(ChipReceivedArgs args)
        {
            GetChild<CashInVegasPanelSubController>().UpdateView(args.Amount > 0);
            if (args.Amount > 0)
            {
                View.chips_collect_anim();
            }
        }

        private void CollapseRestoreClicked()
        {
            View.IsMinimized = !View.IsMinimized;
            if (View.IsMinimized)
            {
                _cashInVegasClientEvents.CashInVegasPanel(CashInVegasPanelEventValue.Collapsed);
                View.btnPanel_minimize();
            }
            else
            {
                _cashInVegasClientEvents.CashInVegasPanel(CashInVegasPanelEventValue.Expanded);
                View.btnPanel_maximize();
            }
        }

        /// <summary>
        /// Live state with time left, on a machine that does not exclude features.
        /// </summary>
        private bool IsEnabled()
        {
            return _cashInVegasManager.Enabled && _cashInVegasManager.State != null
                   && _cashInVegasManager.TimeToEnd.TotalSeconds > 0
                   && !SlotGroups.SlotWithAllFeaturesDisabled.Contains(Operation.MachineInfo.Id);
        }
    }
}
