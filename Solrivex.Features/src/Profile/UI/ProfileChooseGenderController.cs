/*
 * Runs the gender popup: it keeps the selected gender, redraws the view's highlight after each
 * choice, and completes the operation with that gender on confirm or with null on cancel or close.
 * SetProfileGender has to run before OnInitializeAsync for a preset gender to be highlighted when
 * the popup first shows. On every redraw, the client property profile.showOtherGender decides
 * whether the Other option is shown.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.View;

namespace Solrivex.Features.Profile.UI
{
    public class ProfileChooseGenderController : OperationControllerBase<ProfileChooseGenderOperation, ProfileChooseGenderView>
    {
        readonly IClientProperties _clientProperties;
        /// <summary>
        /// Null until a preset arrives or a button is chosen.
        /// </summary>
        private ProfileGender? _choosenGender;

        public ProfileChooseGenderController(ProfileChooseGenderView view, ProfileChooseGenderOperation operation,
            IClientProperties clientProperties) 
            : base(view, operation)
        {
            _clientProperties = clientProperties;
        }

        public void SetProfileGender(ProfileGender? choosenGender)
        {
            _choosenGender = choosenGender;
        }

        protected override async Task OnInitializeAsync()
        {
            this.View.CancelBtnClicked += CloseClicked;
            this.View.CloseBtnClicked += CloseClicked;
            this.View.ConfirmBtnClicked += ConfirmClicked;
            
            this.View.ChooseFemaleBtnClicked += ChooseFemaleClicked;
            this.View.ChooseMaleBtnClicked += ChooseMaleClicked;
            this.View.ChooseOtherBtnClicked += ChooseOtherClicked;

            // Applies the preset before any button is pressed.
            this.UpdateView();
        }

        protected override void OnStart()
        {
        }

        /// <summary>
        /// When no gender is selected, none of the highlight methods is called, so the view keeps
        /// whatever highlight it already has.
        /// </summary>
        private void UpdateView()
        {
            if (_clientProperties.Get("profile.showOtherGender", true))
            {
                View.OtherModes_show();
            }
            else
            {
                View.OtherModes_hide();
            }

            if (_choosenGender.HasValue)
            {
                switch (_choosenGender)
                {
                    case ProfileGender.Male:
                        View.ActivePosition_male();
                        break;

                    case ProfileGender.Female:
                        View.ActivePosition_female();
                        break;

                    case ProfileGender.Other:
                        View.ActivePosition_other();
                        break;
                }
            }
        }

        protected override void OnStop()
        {
            base.OnStop();

            // Removes exactly the handlers added in OnInitializeAsync.
            this.View.CancelBtnClicked -= CloseClicked;
            this.View.CloseBtnClicked -= CloseClicked;
            this.View.ConfirmBtnClicked -= ConfirmClicked;

            this.View.ChooseFemaleBtnClicked -= ChooseFemaleClicked;
            this.View.ChooseMaleBtnClicked -= ChooseMaleClicked;
            this.View.ChooseOtherBtnClicked -= ChooseOtherClicked;
        }

        private void CloseClicked()
        {
            this.Operation.Complete(null);
        }

        private void ConfirmClicked()
        {
            // With nothing selected this completes with null, the same result the caller gets from
            // cancel or close.
            this.Operation.Complete(_choosenGender);
        }
        
        /// <summary>
        /// Each choice replaces the stored gender and redraws at once; confirm is still needed to
        /// finish.
        /// </summary>
        private void ChooseFemaleClicked()
        {
            _choosenGender = ProfileGender.Female;
            this.UpdateView();
        }

        private void ChooseMaleClicked()
        {
            _choosenGender = ProfileGender.Male;
            this.UpdateView();
        }

        private void ChooseOtherClicked()
        {
            _choosenGender = ProfileGender.Other;
            this.UpdateView();
        }
    }
}
