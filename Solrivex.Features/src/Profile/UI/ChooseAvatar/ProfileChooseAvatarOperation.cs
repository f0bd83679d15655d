/*
 * Popup operation whose int? result is the chosen avatar id. It keeps the id passed in at
 * construction and hands it to the controller as soon as the base has created the controller and
 * view. The back key completes it with null and reports the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Profile.UI.ChooseAvatar
{
    public class ProfileChooseAvatarOperation : PopupOperation<ProfileChooseAvatarController, ProfileChooseAvatarView, int?>
    {
        private int? _choosenAvatar;
        public ProfileChooseAvatarOperation(int? choosenAvatar,
            IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _choosenAvatar = choosenAvatar;
        }

        protected override void InitControllerAndView(out ProfileChooseAvatarController controller, out ProfileChooseAvatarView view)
        {
            base.InitControllerAndView(out controller, out view);
            // Has to follow the base call, which is what assigns the out controller.
            controller.SetChoosenAvatar(_choosenAvatar);
        }

        public override bool HandleBackKey()
        {
            Complete(null);
            return true;
        }
    }
}
