/*
 * Binds the forced upgrade popup's update button to IStore.OpenMe. The handler is attached in
 * OnInitialize and detached in OnStop.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.Login.UI
{
    public class ForcedUpgradeController : OperationControllerBase<ForcedUpgradeOperation, ForcedUpgradeView>
    {
        private readonly IStore _store;

        public ForcedUpgradeController(ForcedUpgradeView view, ForcedUpgradeOperation operation, IStore store)
            : base(view, operation)
        {
            _store = store;
        }

        protected override void OnInitialize()
        {
            View.UpdateBtnClicked += OnUpdate;
        }

        protected override void OnStop()
        {
            View.UpdateBtnClicked -= OnUpdate;
        }

        private void OnUpdate()
        {
            // The operation is not completed here, so pressing the button leaves the popup in
            // place.
            _store.OpenMe();
        }
    }
}
