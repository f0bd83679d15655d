/*
 * Runs the gender popup as an operation returning a nullable gender, and passes the starting
 * gender to the controller once the base has created it.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Profile.UI
{
    public class ProfileChooseGenderOperation : PopupOperation<ProfileChooseGenderController, ProfileChooseGenderView, ProfileGender?>
    {
        readonly ProfileGender? _gender;

        public ProfileChooseGenderOperation(ProfileGender? gender, 
            IOperationContext context, 
            IControllerFactory controllerFactory) 
            : base(context, controllerFactory)
        {
            _gender = gender;
        }

        protected override void InitControllerAndView(out ProfileChooseGenderController controller, out ProfileChooseGenderView view)
        {
            base.InitControllerAndView(out controller, out view);

            controller.SetProfileGender(_gender);
        }

        /// <summary>
        /// The back key completes with null, as cancel does, and reports the key as handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(null);
            return true;
        }
    }
}
