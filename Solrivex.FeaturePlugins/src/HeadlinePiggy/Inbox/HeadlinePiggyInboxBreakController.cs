/*
 * Drives the inbox popup that breaks a headline piggy bank. On initialization it hides the info
 * and buy buttons, shows the operation's collected chips and loyalty points, and plays the break.
 * It then routes button clicks back to the operation: the collect and close buttons both finish it
 * with VoidType.Value, and the piggy button plays the break again. The piggy block runs only when
 * a manager exists and reports bank info, but all three handlers are wired in every case.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Inbox
{
    public class HeadlinePiggyInboxBreakController<TController,TView,TManager> : OperationControllerBase<HeadlinePiggyInboxBreakOperation<TController,TView,TManager>, TView> 
        where TController : IHeadlinePiggyManager<TManager>
        where TView : Node where TManager : IHeadlineManagerWithPiggy
    {
        private readonly TController _headlineManager;
        private readonly IClientProperties _clientProperties;

        private readonly IHeadlinePiggyView _piggyView;

        public HeadlinePiggyInboxBreakController(TView view, HeadlinePiggyInboxBreakOperation<TController,TView,TManager> operation, TController headlineManager, 
            IClientProperties clientProperties) : base(view, operation)
        {
            _headlineManager = headlineManager;
            _clientProperties = clientProperties;

            // Every later view call in this controller goes through this interface reference.
            _piggyView = view as IHeadlinePiggyView;
        }

        protected override async Task OnInitializeAsync()
        {
            var piggyDto = _headlineManager?.HeadlinePiggyBankInfo;
            if (piggyDto != null)
            {
                _piggyView.PiggyInfoBtn.Visible = false;
                _piggyView.PiggyBuyBtn.Visible = false;
                
                // False is the default when the property is absent, and the value is passed
                // straight to PiggyBreakInner.
                var manualBreak = _clientProperties.Get("piggyBank.manualBreak", false);

                _piggyView.PiggyShowCollectedValues(Operation.CollectedChips, false);
                _piggyView.PiggyShowLoyaltyPoints(Operation.LoyaltyPoints);
                _piggyView.PiggyBreakInner(manualBreak);
            }
            
            SetupEventHandler(
                act => _piggyView.PiggyCollectBtnClicked += act, 
                act => _piggyView.PiggyCollectBtnClicked -= act, 
                BackClicked);

            SetupEventHandler(
                act => _piggyView.PiggyCloseBtnClicked += act, 
                act => _piggyView.PiggyCloseBtnClicked -= act, 
                BackClicked);

            // Each SetupEventHandler call pairs a subscribe lambda with its matching unsubscribe
            // lambda for the same view event.
            SetupEventHandler(
                act => _piggyView.PiggyBtnClicked += act,
                act => _piggyView.PiggyBtnClicked -= act,
                ManualBreakPiggy);
        }

        private Task BackClicked()
        {
            Operation.Complete(VoidType.Value);
            
            return Task.CompletedTask;
        }
        
        /// <summary>
        /// Calls PiggyBreakInner in its parameterless form, so a click does not use the manualBreak
        /// client property read during initialization.
        /// </summary>
        private Task ManualBreakPiggy()
        {
            _piggyView.PiggyBreakInner();
            return Task.CompletedTask;
        }
    }
}
