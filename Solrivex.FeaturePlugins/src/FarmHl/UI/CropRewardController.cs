/*
 * Drives the crop reward popup. Setup receives the crop index and reward, and OnInitialize then
 * reports the display, wires the collect button, adds the crop's icon and shows the prize amount.
 * Collecting starts the balance update with a coin effect from the button, waits 800 ms of game
 * time and completes the operation. OnStop resumes balance updates whenever the controller stops.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.FarmHl.ClientEvents;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Network.Api.Farm.Dto;
using Solrivex.Common.Util;
using Pulse;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    public class CropRewardController: OperationControllerBase<CropRewardOperation, CropRewardView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IFarmClientEvents _farmClientEvents;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        private FarmOfFunRewardDTO _reward;
        private int _cropIndex;

        public CropRewardController(CropRewardView view,
                                    CropRewardOperation operation,
                                    IBalanceUpdater balanceUpdater,
                                    IFarmClientEvents farmClientEvents, 
                                    IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration) : 
            base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _farmClientEvents = farmClientEvents;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
        }

        /// <summary>
        /// This must run before OnInitialize, which reads both values. CropRewardOperation calls it
        /// from OnCreated.
        /// </summary>
        public void Setup(int cropIndex, FarmOfFunRewardDTO reward)
        {
            _cropIndex = cropIndex;
            _reward = reward;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _farmClientEvents.CropRewardPopup(FarmRewardPopupValue.Displayed);
            
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, CollectClicked);
            // The icon comes from the crop at _cropIndex in the reward's own state, so an index
            // outside that crop list throws.
            var cropIcon = FarmViewExtensions.CreateCropIcon(_defaultSceneLoaderConfiguration, _reward.State.Crops[_cropIndex], false);
            cropIcon.Initialize();
            // Adding the icon node is marshalled through the view.
            View.Marshal(() => View.CropIconHolder.AddChild(cropIcon));
            View.PrizeTxt.Text = NumberFormatter.Format(_reward.RewardAmount);
            View.Modes_show();
        }

        private async Task CollectClicked()
        {
            _farmClientEvents.CropRewardPopup(FarmRewardPopupValue.Collected);
            // The balance update resumes with a coin effect starting from the collect button's
            // centre.
            _balanceUpdater.ResumeUpdateWithCoin(View.CollectBtn.GetNodeCenter());
            // Completion comes 800 ms of game time after the coin effect starts.
            await GameTimer.Wait(800).ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Если оператор закрывается не через resume, то возможны утечки коинов
            _balanceUpdater.ResumeUpdate(true);
        }
    }
}
