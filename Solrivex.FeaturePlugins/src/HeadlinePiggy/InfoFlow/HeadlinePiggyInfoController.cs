/*
 * Controls the piggy info popup. On initialization it shows the view and wires the close button to
 * finish the operation with VoidType.Value, which is the only way this controller completes it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Pulse.Scene;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.InfoFlow
{
    public class HeadlinePiggyInfoController<TView,TManager> : OperationControllerBase<HeadlinePiggyInfoOperation<TView,TManager>, TView> 
        where TView : Node where TManager : IHeadlineManagerWithPiggy
    {
        private readonly IHeadlinePiggyInfoView _piggyView;
        
        public HeadlinePiggyInfoController(TView view, HeadlinePiggyInfoOperation<TView,TManager> operation) : base(view, operation)
        {
            _piggyView = view as IHeadlinePiggyInfoView;
        }

        protected override Task OnInitializeAsync()
        {
            // The view is shown before the close handler is subscribed.
            _piggyView.Show();

            SetupEventHandler(
                act => _piggyView.PiggyCloseBtnClicked += act, 
                act => _piggyView.PiggyCloseBtnClicked -= act, 
                BackClicked);
            
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns an already completed task because completing the operation needs no awaiting
        /// here.
        /// </summary>
        private Task BackClicked()
        {
            Operation.Complete(VoidType.Value);
            
            return Task.CompletedTask;
        }
    }
}
