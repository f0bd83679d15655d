/*
 * Controls the two-page info popup. On initialization it fills the multiplier texts from client
 * properties and campaign info, resets to page 0 and shows the popup. Next and back move between
 * pages only from the matching page and log the page reached. Closing logs Closed and completes
 * the operation. Handlers are attached in OnStart and detached in OnStop.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.BuzzerBooster.UI;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.BuzzerBooster.UI
{
    public class BuzzerBoosterInfoPopupController : OperationControllerBase<BuzzerBoosterInfoPopupOperation, BuzzerBoosterInfoPopupView>
    {
        private readonly IBuzzerBoosterService _buzzerBoosterService;
        private readonly IClientProperties _clientProperties;
        private readonly ClientEvents.IBuzzerBoosterClientEvents _clientEvents;

        public BuzzerBoosterInfoPopupController(
            BuzzerBoosterInfoPopupView view, 
            BuzzerBoosterInfoPopupOperation operation, 
            IBuzzerBoosterService buzzerBoosterService,
            IClientProperties clientProperties,
            ClientEvents.IBuzzerBoosterClientEvents clientEvents
            ) : base(view, operation)
        {
            _buzzerBoosterService = buzzerBoosterService;
            _clientProperties = clientProperties;
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize() 
        {
            _clientEvents.InfoPopup(ClientEvents.BuzzerInfoEventValue.Displayed);

            base.OnInitialize();

            
            // Uses 20.0 when the property is absent. A value of 0 or below hides the multiplier
            // container rather than showing 0.
            var infoPopupWinMultiplier = _clientProperties.Get("features.buzzerBooster.infoPopupWinMultiplier", 20.0);
         
            if(infoPopupWinMultiplier>0.0)
            {
                View.multiplierContainer_show_multiplier();
                View.MultiplierTxt.Text = NumberFormatter.Format(infoPopupWinMultiplier, 1);
            }
            else
            {
                View.multiplierContainer_hide_multiplier();
            }
            
            // Falls back to 5.0 when there is no campaign info or no ratio.
            View.InfoMultiplierTxt.Text = NumberFormatter.Format(_buzzerBoosterService.CampaignInfo?.WinBetRatio ?? 5.0, 1);


            // Forces page 0 and syncs button touchability with it, so the popup always opens on
            // the first page.
            View.page_page_0();
            View.UpdateButtons();
            
            View.Modes_show();
        }

        protected override void OnStart()
        {
            base.OnStart();
            View.nextClicked += OnNextClicked;
            View.backClicked += OnBackClicked;
            View.closeBtnClicked += OnCloseClicked;
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.nextClicked -= OnNextClicked;
            View.backClicked -= OnBackClicked;
            View.closeBtnClicked -= OnCloseClicked;
        }

        private void OnNextClicked()
        {
            // Only page 0 can advance. A press on page 1 is ignored and logs nothing.
            if (View.PageIndex == 0)
            {
                _clientEvents.InfoPopup(ClientEvents.BuzzerInfoEventValue.InfoPage);
                View.NextPage();
            }
        }

        private void OnBackClicked()
        {
            // Mirrors OnNextClicked: only page 1 can go back.
            if (View.PageIndex == 1)
            {
                _clientEvents.InfoPopup(ClientEvents.BuzzerInfoEventValue.MainPage);
                View.PrevPage();
            }
        }

        private void OnCloseClicked()
        {
            _clientEvents.InfoPopup(ClientEvents.BuzzerInfoEventValue.Closed);
            Operation.Complete(VoidType.Value);

        }
    }
}
