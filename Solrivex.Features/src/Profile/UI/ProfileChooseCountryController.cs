/*
 * Shows a scrollable country list inside a popup and reports the picked country back through the
 * owning operation. The operation passes in the country list and the preselected id through
 * SetCountries. OnInitializeAsync then subscribes to the buttons, builds one item view per country
 * in list order, and scrolls to the preselected entry. Confirm completes the operation with the
 * country at the view's current index. Cancel and close complete it with null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.View;
using Solrivex.Network.Api.UserService.Dto;

namespace Solrivex.Features.Profile.UI
{
    public class ProfileChooseCountryController : OperationControllerBase<ProfileChooseCountryOperation, ProfileChooseCountryView>
    {
        private readonly IViewFactory _viewFactory;
        private CountryResponse _countyResponseCollection;
        /// <summary>
        /// Id of the country to preselect. Null means the list is shown without an initial scroll.
        /// </summary>
        private int? _choosenCountry;

        public ProfileChooseCountryController(ProfileChooseCountryView view, ProfileChooseCountryOperation operation, IViewFactory viewFactory)
            : base(view, operation)
        {
            _viewFactory = viewFactory;
        }

        /// <summary>
        /// Must be called before OnInitializeAsync, which reads both fields without a null check.
        /// ProfileChooseCountryOperation calls it from InitControllerAndView.
        /// </summary>
        public void SetCountries(int? choosenCountry, CountryResponse countyResponseCollection)
        {
            _countyResponseCollection = countyResponseCollection;
            _choosenCountry = choosenCountry;
        }

        protected override async Task OnInitializeAsync()
        {
            View.CancelBtnClicked += CloseClicked;
            View.CloseBtnClicked += CloseClicked;
            View.ConfirmBtnClicked += ConfirmClicked;
            
            View.ChangeCountryUpBtnClicked += ChangeCountryUpClicked;
            View.ChangeCountryDownBtnClicked += ChangeCountryDownClicked;

            var items = new List<ProfileCountryItemView>();
            var index = 0;
            // Stays 0 when no country's Id matches the preselected id. If several match, the last
            // one wins because the loop keeps overwriting it.
            var choosenIndex = 0;
            foreach (var country in _countyResponseCollection.Countries)
            {
                ProfileCountryItemView view = _viewFactory.CreateView<ProfileCountryItemView>();
                view.SetupItem(country.Country);
                items.Add(view);

                if (country.Id == _choosenCountry)
                {
                    choosenIndex = index;
                }

                index += 1;
            }

            View.SetupItemScroll(items);
            // Scrolls only when a preselected id was given. An id that matches no country still
            // scrolls to index 0.
            if (_choosenCountry != null)
            {
                View.ScrollToIndex(choosenIndex);
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.CancelBtnClicked -= CloseClicked;
            View.CloseBtnClicked -= CloseClicked;
            View.ConfirmBtnClicked -= ConfirmClicked;
            
            View.ChangeCountryUpBtnClicked -= ChangeCountryUpClicked;
            View.ChangeCountryDownBtnClicked -= ChangeCountryDownClicked;
        }

        private void ConfirmClicked()
        {
            // The view's index maps straight back into Countries because the items were built in
            // that same order. For example, index 2 returns the third country in the list.
            Operation.Complete(_countyResponseCollection.Countries[View.GetChoosenIndex()]);
        }

        private void CloseClicked()
        {
            Operation.Complete(null);
        }

        private void ChangeCountryUpClicked()
        {
            // The up button moves the view by -1 and the down button by 1.
            View.ScrollDirection(-1);
        }

        private void ChangeCountryDownClicked()
        {
            View.ScrollDirection(1);
        }
    }
}
