/*
 * Drives the confirmation popup. Initialization wires the view's accept and support events. Accept
 * completes the operation with no value, while support awaits opening customer support and leaves
 * the popup open.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Privacy.UI
{
    public class ConfirmationController : OperationControllerBase<ConfirmationOperation, ConfirmationView>
    {
        private readonly ICustomerSupport _customerSupport;

        public ConfirmationController(ConfirmationView view, ConfirmationOperation operation, ICustomerSupport customerSupport) : base(view, operation)
        {
            _customerSupport = customerSupport;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The accept handler is synchronous and the support handler returns a Task, which is
            // why the two handlers use different setup helpers.
            this.SetupActionEventHandler(act => View.acceptBtnClicked += act, act => View.acceptBtnClicked -= act, YesClicked);
            this.SetupEventHandler(act => View.supportBtnClicked += act, act => View.supportBtnClicked -= act, SupportClicked);
        }

        private void YesClicked()
        {
            // Completing here ends the confirmation operation that PrivacyController.CloseClicked
            // awaits, which lets that close path continue.
            Operation.Complete(VoidType.Value);
        }

        private async Task SupportClicked()
        {
            await _customerSupport.Open().ConfigureAwait(false);
        }
    }
}
