/*
 * Turns the login campaign into flow actions without running any of them. Execute takes
 * descriptions from either the first-login path or the regular campaign, or from fixed default
 * lists. It then drops in-apps and personal offers missing from loaded data, in-apps marked
 * hidden, and machine starts that clash with pending lobby tutorial steps. The remaining
 * descriptions go through the action builder with the shared flow context, and the built actions
 * are left in ProducedActions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.FeaturePlugins.GabyTutorial;
using Solrivex.Network.Api.CampaignApi.Dto;
using MetroLog;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("LoginCampaign")]
    public class LoginCampaignBuildingAction: IFlowAction, IBuilderAction
    {
        private readonly FlowContext _flowContext;
        private readonly IFlowActionBuilder _actionBuilder;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ICampaignHolder _campaignHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IInAppManager _inAppManager;
        private readonly IPersonalOffersManager _personalOffersManager;
        private readonly IGabyTutorialManager _gabyTutorialManager;
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LoginCampaignBuildingAction>();

        /// <summary>
        /// Starts as an empty list, so ProducedActions is not null before Execute runs; each
        /// Execute replaces the list rather than appending to it.
        /// </summary>
        private List<IFlowAction> _producedActions = new List<IFlowAction>();
        
        public LoginCampaignBuildingAction(FlowContext flowContext, IFlowActionBuilder actionBuilder, 
                                           IAuthorizationHolder authorizationHolder, ICampaignHolder campaignHolder, 
                                           IClientProperties clientProperties, IInAppManager inAppManager, 
                                           IPersonalOffersManager personalOffersManager, IGabyTutorialManager gabyTutorialManager)
        {
            _flowContext = flowContext;
            _actionBuilder = actionBuilder;
            _authorizationHolder = authorizationHolder;
            _campaignHolder = campaignHolder;
            _clientProperties = clientProperties;
            _inAppManager = inAppManager;
            _personalOffersManager = personalOffersManager;
            _gabyTutorialManager = gabyTutorialManager;
        }

        public List<IFlowAction> ProducedActions
        {
            get => _producedActions;
            private set => _producedActions = value;
        }

        /// <summary>
        /// Completes synchronously. A description must pass all four filters, applied in the order
        /// written. Example: five descriptions, one of them an inapp whose id is absent from a
        /// loaded in-app list, log 5 and then 4.
        /// </summary>
        public Task Execute(IExecutionEnvironment environment)
        {
            var campaignActions = GetCampaignActions();
            Log.Info("Start producing actions " + campaignActions.Count);
            campaignActions = campaignActions
                              .Where(FilterNotExistingInapps)
                              .Where(FilterShowInApps)
                              .Where(FilterNotExistingPos)
                              .Where(FilterOpenMachine)
                              .ToList();
            Log.Info("Filtered actions " + campaignActions.Count);

            // Descriptions for which BuildAction returns null are dropped here, so ProducedActions
            // can be shorter than the filtered count logged above.
            ProducedActions = campaignActions.Select(actionDescription =>
                                                      {
                                                          return _actionBuilder.BuildAction(actionDescription, _flowContext);
                                                      })
                                             .Where(action => action != null)
                                             .ToList();

            Log.Info("End producing actions");
            return Task.FromResult(VoidType.Value);
        }

        /// <summary>
        /// Keeps every description that is not an inapp, has no id, or arrives while the in-app
        /// list is null. Otherwise the in-app is matched by comparing its Id's string form with the
        /// description id. With no match the description is dropped, and a match is kept unless it
        /// carries a show_inapp parameter.
        /// </summary>
        private bool FilterShowInApps(FlowActionDescription ca)
        {
            if (ca.Type != "inapp" || ca.Id == null || _inAppManager.InApps == null) return true;
            var contactInapp = _inAppManager.InApps.FirstOrDefault(i => i.Id.ToString() == ca.Id);

            if (contactInapp == null) return false;

            bool showInApp = true;

            var showInAppParam = contactInapp.ActionParams.FirstOrDefault(p => p.Key == "show_inapp");
            if (showInAppParam != null)
            {
                // Only the exact lowercase string "true" keeps the in-app; "false", "True" or an
                // empty value all hide it.
                showInApp = showInAppParam.Value == "true";
            }

            return showInApp;
        }

        /// <summary>
        /// Machine starts pass unless the tutorial should show and at least one step for the lobby
        /// location is still uncompleted. The step lookup runs only when ShouldShowTutorial is
        /// true.
        /// </summary>
        private bool FilterOpenMachine(FlowActionDescription ca)
        {
            if (ca.Type != "StartMachine") return true;
            bool shouldShowTutorial = _gabyTutorialManager.ShouldShowTutorial();
            if (!shouldShowTutorial) return true;
            var activeSteps = _gabyTutorialManager.GetUncompletedStepsForLocations(new string[] { "lobby" });
            return !activeSteps.Any();
        }

        /// <summary>
        /// A personal offer with an id is dropped only when a loaded offer list has no offer whose
        /// Id string equals that id. A null manager, response or offer list lets every offer
        /// through.
        /// </summary>
        private bool FilterNotExistingPos(FlowActionDescription actionDescription)
        {
            return actionDescription.Type != "personal_offer" 
                   || actionDescription.Id == null 
                   || _personalOffersManager?.PersonalOffersResponse?.PersonalOffers == null
                   || _personalOffersManager.PersonalOffersResponse.PersonalOffers.Any(po => po.Id.ToString() == actionDescription.Id);
        }
        
        /// <summary>
        /// Same rule for in-apps: an inapp with an id is dropped only when the in-app list is
        /// loaded and holds no item with that id string.
        /// </summary>
        private bool FilterNotExistingInapps(FlowActionDescription ca)
        {
            return ca.Type != "inapp" || ca.Id == null || _inAppManager.InApps == null || _inAppManager.InApps.Any(i => i.Id.ToString() == ca.Id);
        }
        
        public List<FlowActionDescription> GetCampaignActions()
        {
            return _authorizationHolder.IsFirstLogin ? GetFirstLoginActions() : GetLoginActions();
        }

        private List<FlowActionDescription> GetFirstLoginActions()
        {
            // The property defaults to true, so a first login uses the regular campaign unless the
            // property is explicitly false; only then is the fixed six-entry list used.
            if (_clientProperties.Get<bool>("firstLogin.showCampaign", true))
            {
                return GetLoginActions();                
            }

            return new List<FlowActionDescription>()
                   {
                       new FlowActionDescription("try_repair_gift_params"),
                       new FlowActionDescription("LaunchParamsTrackingConstants.actions.track_open_app_link"),
                       new FlowActionDescription("welcome_screen"),
                       new FlowActionDescription("fb_reward"),
                       new FlowActionDescription("payment_page_link"),
                       new FlowActionDescription("social_gift")
                   };
        }

        private List<FlowActionDescription> GetLoginActions()
        {
            // The defaults apply only when the campaign or its element list is null. An empty
            // element list gives an empty description list, not these defaults.
            if (_campaignHolder.Campaign == null || _campaignHolder.Campaign.CampaignElements == null)
            {
                //Default
                return new List<FlowActionDescription>()
                       {
                           new FlowActionDescription("try_repair_gift_params"),
                           new FlowActionDescription("LaunchParamsTrackingConstants.actions.track_open_app_link"),
                           new FlowActionDescription("welcome_screen"),
                           new FlowActionDescription("payment_page_link"),
                           new FlowActionDescription("fb_connect"),
                           new FlowActionDescription("fb_reward"),
                           new FlowActionDescription("purchase_recovery"),
                           new FlowActionDescription("compensation"),
                           new FlowActionDescription("fb_invitation_reward"),
                           new FlowActionDescription("inapp", "STANDARD_ORDER"),
                           new FlowActionDescription("challenge"),
                           new FlowActionDescription("reward_contests"),
                           new FlowActionDescription("share_sheet_reward"),
                           new FlowActionDescription("social_gift"),
                           new FlowActionDescription("personal_offer")
                       };
            }

            return _campaignHolder.Campaign.CampaignElements.Select(CreateFlowActionDescription ).ToList();
        }

        private  FlowActionDescription CreateFlowActionDescription(CampaignElementDTO arg)
        {
            // A null element id stays null, which lets the description pass every id-based filter
            // above; each description also gets the literal "campaign" as its fourth argument.
            return new FlowActionDescription(arg.Type, arg.SubType, arg.Id?.ToString(), "campaign");
        }

    }

}
