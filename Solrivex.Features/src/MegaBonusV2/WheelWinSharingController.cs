/*
 * Base controller for wheel-win views that can offer to share the win. On initialize it shows the
 * sharing checkbox with the manager's default state, or hides it when sharing is disabled or the
 * user is stand-alone. SetResult stores the wheel result that ShareIfNeeded later reads, so it has
 * to be called first or sharing does nothing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse.Scene;

namespace Solrivex.Features.MegaBonusV2 {
    public abstract class WheelWinSharingController<TOperation, TView> :
        OperationControllerBase<TOperation, TView>
        where TOperation : IOperation
        where TView : Node, ISharingSupport {
        private readonly ISharingManager _sharingManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private DailyBonusWheelResultDTO _result;

        public WheelWinSharingController(
            TView view,
            TOperation operation,
            ISharingManager sharingManager,
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings) : base(view, operation) {
            _sharingManager = sharingManager;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
        }

        public void SetResult(DailyBonusWheelResultDTO result) {
            _result = result;
        }

        public async Task ShareIfNeeded() {
            if (_sharingManager.Enabled &&
                !_authorizationHolder.IsStandAlone) {
                if (_result != null &&
                    _result.DailyBonusPlayedGift != null) {
                    if (View.SharingChecked) {
                        // The user's choice is stored in app settings before the share request is
                        // sent.
                        _appSettings.Sharing = true;
                        // The last key of WinInfoMap is taken as the wheel to share; Last throws
                        // if the map is empty.
                        var wheelIndex = _result.WinInfoMap.Keys.Last();
                        var totalWin = 0.0;
                        // Sums that wheel's totals, counting null as 0: totals 100, null and 50
                        // give 150.
                        foreach (var winInfoMap in _result.WinInfoMap[wheelIndex]) {
                            totalWin += winInfoMap.Total ?? 0;
                        }

                        await _sharingManager.ShareDailyBonus(totalWin, _result.DailyBonusPlayedGift.Id, wheelIndex)
                            .ConfigureAwait(false);
                    }
                }
            }
        }

        /// <summary>
        /// Virtual so that derived controllers can change when the checkbox appears.
        /// </summary>
        protected virtual void ShowShareCheckboxIfNeeded() {
            if (!_sharingManager.Enabled ||
                _authorizationHolder.IsStandAlone) {
                View.HideSharingCheckbox();
                return;
            }

            View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
        }

        protected override void OnInitialize() {
            base.OnInitialize();
            ShowShareCheckboxIfNeeded();
        }
    }
}
