/*
 * Controller for the Valdaria rounds map popup. On init it sends the show event, wires the close
 * button and fills in each round from the manager's current state. For every round, it sets the
 * prize text to the round's coin bonus. Round 4 also shows the first compensation gift as an item.
 * The prize text and any item nodes are then centred in the round's bgFieldSize node. Closing
 * completes the operation, and stopping sends the close event.
 */
using Solrivex.Common.Controllers;
using Pulse.Components;
using Pulse.Scene;
using System.Linq;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.FeaturePlugins.Valdaria.ClientEvents;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.ValdaRia.Dto;
using Pulse;
using System.Collections.Generic;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaRoundsController:OperationControllerBase<ValdariaRoundsOperation,ValdariaRoundsView>
    {
        private readonly IValdariaManager _featureManager;

        private readonly IValdariaClientEvents _featureClientEvents;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IFeatureFactory _featureFactory;

        public ValdariaRoundsController(ValdariaRoundsView view,ValdariaRoundsOperation operation,
            IValdariaManager featureManager,
            IValdariaClientEvents featureClientEvents,            
            IBundleItemParameterHelper parameterHelper,
            IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IFeatureFactory featureFactory) :base(view,operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;            
            _parameterHelper = parameterHelper;
            _defaultSceneLoader = defaultSceneLoader;
            _featureFactory = featureFactory;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            _featureClientEvents.RoundPopupEvent(ValdariaEventValue.Show);
            
            SetupActionEventHandler(act => View.closeBtnClicked += act,act => View.closeBtnClicked -= act,CloseClicked);

            SetupRounds();                                                
        }

        /// <summary>
        /// Does nothing when there is no state. Otherwise it sends an event naming the active round
        /// to RoundActiveStates, for example "round_2" when ActiveRound is 2, or "round_0" when it
        /// is null. It then sets up every entry of RoundStateMap.
        /// </summary>
        private void SetupRounds()
        {
            var state = _featureManager.State;
            if (state == null) return;

            var round = state.ActiveRound.GetValueOrDefault();

            View.RoundActiveStates.SendEventIfNeeded(string.Format("round_{0}",round));

            foreach (var roundState in state.RoundStateMap)
            {                
                SetupRound(roundState);
            }                        
        }

        /// <summary>
        /// Finds the prizeController_N node for the entry's round number and its prizeTxt child. It
        /// shows RoundCompletionBonusInCoins there, with 0 when missing. For example, round 3
        /// writes to prizeController_3.
        /// </summary>
        private void SetupRound(ValdaRiaRoundStateEntryDTO roundState)
        {
            var roundNumber = roundState.RoundNumber.GetValueOrDefault();
            var rewardDisplay = View.RoundActiveStates.FindById($"prizeController_{roundNumber}");
            var prizeTxt = rewardDisplay.FindById<BitmapTextNode>("prizeTxt");                                                        
            var rewardValue = roundState.ValdaRiaRoundStateDTO.RoundCompletionBonusInCoins.GetValueOrDefault();
            prizeTxt.Text = NumberFormatter.Format(rewardValue);

            // Stays null for every round except 4, so only the prize text is centred there.
            List<Node> fieldSizeeNodes = null;

            if (roundNumber == 4)
            {
                // Reads the compensation from the manager's current state rather than from the
                // round entry.
                var compensation = _featureManager.State.RewardCompensation;
                fieldSizeeNodes = SetupCompensation(compensation, rewardDisplay);
            }
            
            var fieldSizeNode = rewardDisplay.FindById("bgFieldSize");            
            prizeTxt.AlignNodesByCenter(fieldSizeNode, fieldSizeeNodes);
        }

        /// <summary>
        /// Uses only the first gift. It loads the universal_item scene for its currency type, sets
        /// it up, and places it in this round's boosterHolder. It returns the nodes to centre with
        /// the prize text, which is empty when there are no gifts or no scene.
        /// </summary>
        private List<Node> SetupCompensation(CompensationDTO compensation, Node prizeControllerNode)
        {
            List<Node> fieldSizeItems = new List<Node>();

            if (compensation?.Gifts == null || compensation.Gifts.Count <= 0)
            {
                return fieldSizeItems;
            }

            string currencyType = compensation.Gifts[0].CurrencyType;            

            Node itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);
            if (itemView == null)
            {                
                return fieldSizeItems;
            }

            itemView.Initialize();

            _parameterHelper.SetGeneralCollectibleItem(currencyType, itemView, compensation.Gifts[0].CurrencyParams, compensation.Gifts[0].Value.GetValueOrDefault());
            
            // Node lookups and changes run in a callback marshalled to the game, which also
            // switches the round node to its booster state.
            ContextMarshaller.Marshal(View.Game, ()=>
            {                                   
                var amount = prizeControllerNode.FindById<BitmapTextNode>("amount");                
                amount.Text = _parameterHelper.GetCountText(compensation.Gifts[0]);

                var boosterHolder = prizeControllerNode.FindById("boosterHolder");                
                boosterHolder.AddChild(itemView);
                prizeControllerNode.SendEventIfNeeded("prizeController_booster");

                // Any registered feature that lists this currency in DisabledAmountCollectibleType
                // hides the amount text.
                var disabledRewardsAmountfeature = _featureFactory.GetFeatures().FirstOrDefault(feature =>
                    feature.DisabledAmountCollectibleType != null && feature.DisabledAmountCollectibleType.Contains(currencyType));

                var fieldSize = prizeControllerNode.FindById("itemFieldSize");
                fieldSizeItems.Add(fieldSize);

                if (disabledRewardsAmountfeature != null)
                {
                    amount.Hidden = true;
                }                
            });
            
            return fieldSizeItems;
        }
        
        private void CloseClicked()
        {            
            Operation.Complete(VoidType.Value);
        }
        
        /// <summary>
        /// Sends the close event before the base stop, pairing it with the show event sent in
        /// OnInitialize.
        /// </summary>
        protected override void OnStop()
        {
            _featureClientEvents.RoundPopupEvent(ValdariaEventValue.Close);
            base.OnStop();
        }
    }
}
