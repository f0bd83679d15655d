/*
 * A popup operation that stores the preselected country id and the country list, hands both to its
 * controller, and resolves with the chosen CountryDTO, or with null when dismissed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.UserService.Dto;

namespace Solrivex.Features.Profile.UI
{
    public class ProfileChooseCountryOperation : PopupOperation<ProfileChooseCountryController, ProfileChooseCountryView, CountryDTO>
    {
        private readonly CountryResponse _countyResponseCollection;
        private readonly int? _choosenCountry;
        
        public ProfileChooseCountryOperation(int? choosenCountry, CountryResponse countyResponseCollection, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            _countyResponseCollection = countyResponseCollection;
            _choosenCountry = choosenCountry;
        }
        
        protected override void InitControllerAndView(out ProfileChooseCountryController controller, out ProfileChooseCountryView view)
        {
            // The base creates the controller and view. SetCountries follows immediately so the
            // controller holds its data as soon as it exists.
            base.InitControllerAndView(out controller, out view);

            controller.SetCountries(_choosenCountry, _countyResponseCollection);
        }
        
        public override bool HandleBackKey()
        {
            // The back key acts like cancel: the operation completes with null, and returning true
            // reports the key as handled.
            Complete(null);
            return true;
        }
    }
}
