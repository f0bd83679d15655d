/*
 * Drives the inbox entry for the farm's daily cash bonus. When its button is clicked, it collects
 * the bonus from the server, removes the entry from the inbox and completes the inbox operation
 * with a request to open the farm popup, passing the collected amount. Offline, server, parse and
 * config errors close the entry instead of propagating.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.FeaturePlugins.FarmHl.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Network;
using Solrivex.Network.Api;
using MetroLog;

namespace Solrivex.FeaturePlugins.FarmHl.Inbox
{
    public class DailyCashInboxController : BaseInBoxItemViewController<DailyCashInboxView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DailyCashInboxController");

        private readonly InboxPopupController _parentController;
        private readonly IFarmHlService _farmHlService;

        public DailyCashInboxController(InboxPopupController parentController, DailyCashInboxView view, IFarmHlService farmHlService) : base(view)
        {
            _parentController = parentController;
            _farmHlService = farmHlService;
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Subscribes CollectClicked through add/remove delegates, so the base controller can
            // later detach the same handler from the view's button.
            SetupEventHandler(act => View.ButtonClicked += act,
                act => View.ButtonClicked -= act,
                CollectClicked, false);
        }

        private async Task CollectClicked()
        {
            // Marks the item as shown before the request; the failure paths below call OnClosed.
            OnShown();
            
            try
            {
                // Read before collecting, because CollectDailyCash replaces State with the server
                // response. For example, a 500 bonus is captured here and passed on even if the
                // new state reports 0. A missing count becomes 0.
                var cash = _farmHlService.State.DailyFarmCashCount.GetValueOrDefault();
                await _farmHlService.CollectDailyCash().ConfigureAwait(false);

                // The entry is removed only after a successful collect, so a failed request leaves
                // it in the inbox.
                await _parentController.RemoveItem(View, this, false).ConfigureAwait(false);

                // The popup receives the captured amount under the key "farmHl.collectedFarmCash".
                _parentController.Operation.Complete(new FlowActionDescription("farmHl.popup", null, null,
                    new System.Collections.Generic.Dictionary<string, object>
                    {
                        { "farmHl.collectedFarmCash", cash }
                    }));
            }catch (NoInternetException)
            {
                OnClosed();
            }
            catch (Exception e) when (e is ServerException || e is ParseException ||
                                      e is SegmentableConfigNotFoundException)
            {
                // Logged, then the item is closed the same way as when offline; exception types
                // not listed in these filters are not caught and escape CollectClicked.
                Log.Error("Error on refresh Farm State", e);
                OnClosed();
            }
        }
    }
}
