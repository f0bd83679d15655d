/*
 * Controls the update-to-play popup by wiring the view's update and close buttons, and either
 * button completes the operation with no result; update first opens the store through IStore.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Lobby
{
    public class UpdateToPlayController : OperationControllerBase<UpdateToPlayOperation, UpdateToPlayView>
    {
        private readonly IStore _store;

        public UpdateToPlayController(UpdateToPlayView view, UpdateToPlayOperation operation, IStore store)
            : base(view, operation)
        {
            _store = store;
        }

        protected override void OnInitialize()
        {
            View.UpdateBtnClicked += OnUpdate;
            View.CloseBtnClicked += OnClosed;
        }

        /// <summary>
        /// Detaches the handlers added in OnInitialize so a stopped controller stops reacting to
        /// view clicks.
        /// </summary>
        protected override void OnStop()
        {
            View.UpdateBtnClicked -= OnUpdate;
            View.CloseBtnClicked -= OnClosed;
        }

        private void OnClosed()
        {
            Operation.Complete(VoidType.Value);
        }

        private void OnUpdate()
        {
            _store.OpenMe();
            Operation.Complete(VoidType.Value);
        }
    }
}
