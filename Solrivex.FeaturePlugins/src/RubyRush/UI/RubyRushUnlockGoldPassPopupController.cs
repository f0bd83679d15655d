/*
 * Runs the unlock-gold-pass popup. On initialize it wires the OK button and the manager's
 * EndFeature event to complete the operation, then chooses which rewards mode the view shows from
 * the operation's state.
 */
using System.Linq;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.RubyRush.Services;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    public class RubyRushUnlockGoldPassPopupController: OperationControllerBase<RubyRushUnlockGoldPassPopupOperation, RubyRushUnlockGoldPassPopupView>
    {
        private readonly IRubyRushManager _featureManager;
        
        public RubyRushUnlockGoldPassPopupController(RubyRushUnlockGoldPassPopupView view, RubyRushUnlockGoldPassPopupOperation operation, IRubyRushManager featureManager): base(view, operation)
        {
            _featureManager = featureManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
      
            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            // The popup also completes if the feature ends while it is open, not only when OK is
            // pressed.
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
        
            var state = Operation.State;
            
            // True when at least one step has FreeRewarded set; an empty Steps list gives false
            // and so the extra-rewards mode, and a null list makes Any throw.
            var rewarded = state.Steps.Any(p => p.FreeRewarded == true);

            if (rewarded)
            {
                View.Modes_show_rewards();
            }
            else
            {
                View.Modes_show_extra_rewards();
            }
        }
        
        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }  
    }
}
