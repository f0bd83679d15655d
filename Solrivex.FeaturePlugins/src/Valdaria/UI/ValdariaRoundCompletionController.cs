/*
 * Controller for the popup shown when a Valdaria round is won. The operation passes it the winning
 * round, the round number and the compensation through SetupReward before OnInitialize runs. On
 * init it fills in the prize and round texts. Round 4 also gets a compensation item. The sharing
 * checkbox is shown only when sharing is possible, and a show event is sent. Collect animates the
 * reward into the balance panel, waits, shares if the box is ticked, and completes. Stopping sends
 * the close event.
 */
using Solrivex.Common.Controllers;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Valdaria.ClientEvents;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.TopPanel;
using MetroLog;
using Newtonsoft.Json;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;
using System.Collections.Generic;
using System;
using System.Linq;
using Solrivex.Network.Api.ValdaRia.Dto;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{        
    public class ValdariaRoundCompletionController : OperationControllerBase<ValdariaRoundCompletionOperation,ValdariaRoundCompletionView>
    {        
        private readonly IClientProperties _clientProperties;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IStoredProperties _storedProperties;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly IValdariaClientEvents _valdariaClientEvents;   
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;        
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IFeatureFactory _featureFactory;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        
        private static readonly ILogger Log=LogManagerFactory.DefaultLogManager.GetLogger("ValdariaCardCompletionController");

        private WinRound _winRound;
        private int _roundNumber;
        private CompensationDTO _compensation;

        public ValdariaRoundCompletionController(ValdariaRoundCompletionView view,
                                        ValdariaRoundCompletionOperation operation,
                                        IClientProperties clientProperties,
                                        IBalanceUpdater balanceUpdater,
                                        IValdariaClientEvents valdariaClientEvents,
                                        IAuthorizationHolder authorizationHolder,
                                        IAppSettings appSettings,
                                        ISharingManager sharingManager,
                                        IDefaultSceneLoaderConfiguration defaultSceneLoader,
                                        IBundleItemParameterHelper parameterHelper,
                                        IFeatureFactory featureFactory,
                                        DynamicBalancePanelHelper dynamicBalancePanelHelper) : base(view,operation)
        {                    
            _clientProperties = clientProperties;            
            _balanceUpdater = balanceUpdater;
            _valdariaClientEvents = valdariaClientEvents;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;            
            _sharingManager = sharingManager;            
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _featureFactory = featureFactory;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act,OnCollectClicked);
        }

        /// <summary>
        /// Must be called before OnInitialize, which reads _winRound without a null check.
        /// </summary>
        public void SetupReward(WinRound winRound,int roundNumber,CompensationDTO compensation)
        {
            _winRound = winRound;

            _roundNumber = roundNumber;
             _compensation= compensation;
        }

        protected override void OnInitialize()
        {
            // A missing RewardAmount is shown as 0.
            View.PrizeTxt.Text = NumberFormatter.Format(_winRound.RewardAmount.GetValueOrDefault());
            View.RoundTxt.Text = _roundNumber.ToString();

            // Only round 4 switches the view to its new bingo state and adds the compensation
            // item. The prize text and item field are then centred together inside BgFieldSize.
            if (_roundNumber == 4)
            {
                View.newBingoLbl_newBingoLbl_show();
                var fieldSizeeNodes = SetupCompensation(_compensation);                
                View.PrizeTxt.AlignNodesByCenter(View.BgFieldSize, fieldSizeeNodes);                                
            }
            
            // Sharing needs the manager enabled, a session that is not stand-alone, and a
            // non-blank gift token. Otherwise the checkbox is hidden, so ShareChb.Down cannot
            // trigger a share on collect.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(_winRound.GiftToken))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }

            _valdariaClientEvents.RoundPopupEvent(ValdariaEventValue.Show);
        }

        /// <summary>
        /// Uses only the first gift. It returns the list of nodes to centre with the prize text,
        /// which is empty when there are no gifts or no scene exists for the gift's currency type.
        /// </summary>
        private List<Node> SetupCompensation(CompensationDTO compensation)
        {
            List<Node> fieldSizeItems = new List<Node>();
            if (compensation?.Gifts == null || compensation.Gifts.Count <= 0) return fieldSizeItems;
            string currencyType = compensation.Gifts[0].CurrencyType;
            Node itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);
            if (itemView == null)
            {
                // With no item scene for the currency, the view falls back to its regular win
                // state.
                View.winController_regular_Sync(true);
                return fieldSizeItems;
            }
            itemView.Initialize();          
            _parameterHelper.SetGeneralCollectibleItem(currencyType, itemView, compensation.Gifts[0].CurrencyParams, compensation.Gifts[0].Value.GetValueOrDefault());   
            // The node changes happen in a callback marshalled to the game. That callback is also
            // where the item field node is added to the returned list.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                View.Amount.Text = _parameterHelper.GetCountText(compensation.Gifts[0]);                                                
                View.BoosterHolder.AddChild(itemView);                                
                View.winController_one_booster_Sync();

                // Any registered feature that lists this currency type in
                // DisabledAmountCollectibleType hides the amount text.
                var disabledRewardsAmountfeature = _featureFactory.GetFeatures().FirstOrDefault(feature =>
                    feature.DisabledAmountCollectibleType != null && feature.DisabledAmountCollectibleType.Contains(currencyType));
                
                var fieldSize = View.ItemFieldSize;
                fieldSizeItems.Add(fieldSize);
                
                if (disabledRewardsAmountfeature != null)
                {
                    View.Amount.Hidden = true;
                }                                                                
            });
            return fieldSizeItems;
        }
        
        protected override void OnStop()
        {
            _valdariaClientEvents.RoundPopupEvent(ValdariaEventValue.Close);
            base.OnStop();
        }

        /// <summary>
        /// Flies the reward from the coin holder's centre into a balance panel, then pauses 500 ms.
        /// Only after that does it share when the checkbox is down and complete the popup.
        /// </summary>
        private async Task OnCollectClicked()
        {                        
            double rewardValue = _winRound.RewardAmount.GetValueOrDefault();
            await _dynamicBalancePanelHelper.Show(View.Parent, View.CoinHolder.GetNodeCenter(), rewardValue, animationType: BalanceAnimationType.FromTop);
            await Task.Delay(500);
            if (View.ShareChb.Down)
            {
                await ShareIfNeeded();
            }
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Also called by the operation's back-key handler. It shares only outside stand-alone
        /// mode, with a gift token and a ticked checkbox. It then turns on the app's Sharing
        /// setting and shares the reward amount, with 0 when the amount is missing.
        /// </summary>
        public async Task ShareIfNeeded()
        {            
            if (!_authorizationHolder.IsStandAlone && _winRound?.GiftToken != null)
            {                
                if (View.SharingChecked)
                {                    
                    _appSettings.Sharing = true;                    
                    var sum = _winRound.RewardAmount.GetValueOrDefault();
                    await _sharingManager.ShareValdariaRoundCompletion(_winRound.GiftToken,sum).ConfigureAwait(false);
                }                
            }            
        }
    }
}
