/*
 * Hosts the privacy popup as an operation whose result is a consent list. It keeps the mode and
 * consents passed to its constructor and hands them to the controller in OnCreated. On finishing
 * it hides the fogging after the base cleanup. The back key is sent to the controller's close
 * logic.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.Privacy.Services;

namespace Solrivex.Features.Privacy.UI
{
    public class PrivacyPolicyOperation : PopupOperation<PrivacyController, PrivacyPopup, List<ConsentInfo>>
    {
        private readonly PrivacyPopupMode _mode;
        private readonly List<ConsentInfo> _consents;

        public PrivacyPolicyOperation(PrivacyPopupMode mode, List<ConsentInfo> consents, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _mode = mode;
            _consents = consents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // These assignments must happen before the controller's initialization, which reads
            // both values.
            Controller.Mode = _mode;
            Controller.Consents = _consents;
        }

        protected override bool LazyHide => false;

        protected override async Task FinishExecution()
        {
            await base.FinishExecution().ConfigureAwait(false);
            // Fogging is hidden only after the base finish has completed.
            Context.ViewContext.HideFogging();
        }

        public override bool HandleBackKey()
        {
            // The close task is started but not awaited, so this returns true at once. It returns
            // true even in Approve mode, where CloseClicked does nothing.
            Controller.CloseClicked().ConfigureAwait(false);
            return true;
        }
    }
}
