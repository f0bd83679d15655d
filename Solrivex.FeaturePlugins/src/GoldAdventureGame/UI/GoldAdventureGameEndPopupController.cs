/*
 * Controller for the end-of-campaign popup. While it initializes, it hooks up the close button,
 * stores a reset value for the end-popup time property and shows the popup. Starting reports
 * Displayed, and closing reports Closed and completes the operation.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameEndPopupController : OperationControllerBase<GoldAdventureGameEndPopupOperation, GoldAdventureGameEndPopupView>
    {
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;
        private readonly IStoredProperties _storedProperties;

        public GoldAdventureGameEndPopupController(GoldAdventureGameEndPopupView view,
            GoldAdventureGameEndPopupOperation operation,
            IGoldAdventureGameClientEvents goldAdventureGameClientEvents, IStoredProperties storedProperties)
            : base(view, operation)
        {
            _goldAdventureGameClientEvents = goldAdventureGameClientEvents;
            _storedProperties = storedProperties;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCloseBtnClicked);
            // The save is awaited before Modes_show, so the popup appears only after the minimum
            // DateTime, in universal sortable format, has been stored under this key.
            await _storedProperties.SaveProperty("goldAdventureGame.campaignEndPopupTimeProperty",
                DateTime.MinValue.ToString("u"));
            View.Modes_show();
        }

        protected override void OnStart()
        {
            base.OnStart();
            _goldAdventureGameClientEvents.EndCrmPopup(GoldAdventureGamePopupValue.Displayed);
        }

        private void OnCloseBtnClicked()
        {
            _goldAdventureGameClientEvents.EndCrmPopup(GoldAdventureGamePopupValue.Closed);
            Operation.Complete(VoidType.Value);
        }
    }
}
