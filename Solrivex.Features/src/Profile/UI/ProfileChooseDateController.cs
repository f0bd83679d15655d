/*
 * Connects the date popup's buttons to the view's day, month and year wheels, and completes the
 * operation with the chosen date, or with null on cancel or close. SetCurrentDate has to be called
 * before OnInitializeAsync, because that method is the only reader of the stored date.
 * Initialization creates one row view per month, per day and per year through the view factory and
 * hands each list to the view. It then scrolls the wheels to the stored date or, if there is none,
 * to today's month and day in the year eighteen years back. OnStop detaches every handler attached
 * during initialization.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.View;

namespace Solrivex.Features.Profile.UI
{
    public class ProfileChooseDateController : OperationControllerBase<ProfileChooseDateOperation, ProfileChooseDateView>
    {
        /// <summary>
        /// This is the first year row; the view turns a year into a page index by subtracting this
        /// value, so the list and that mapping move together.
        /// </summary>
        public static readonly int StartAvailableYear = 1920;

        readonly IViewFactory _viewFactory;
        /// <summary>
        /// Null means no date was supplied, which selects the default in OnInitializeAsync.
        /// </summary>
        DateTime? _date;

        public ProfileChooseDateController(ProfileChooseDateView view, ProfileChooseDateOperation operation, IViewFactory viewFactory) 
            : base(view, operation)
        {
            _viewFactory = viewFactory;
        }

        public void SetCurrentDate(DateTime? date)
        {
            _date = date;
        }

        protected override async Task OnInitializeAsync()
        {
            // Cancel and Close share one handler, so both end the popup with null.
            this.View.ConfirmBtnClicked += ConfirmClicked;
            this.View.CancelBtnClicked += CloseClicked;
            this.View.CloseBtnClicked += CloseClicked;
            this.View.ChangeDayDownBtnClicked += ChangeDayDownClicked;
            this.View.ChangeDayUpBtnClicked += ChangeDayUpClicked;
            this.View.ChangeMonthDownBtnClicked += ChangeMonthDownClicked;
            this.View.ChangeMonthUpBtnClicked += ChangeMonthUpClicked;
            this.View.ChangeYearDownBtnClicked += ChangeYearDownClicked;
            this.View.ChangeYearUpBtnClicked += ChangeYearUpClicked;

            var monthItems = new List<ProfileDateItemView>();
            // Month labels run 1 to 12, so month m lands on page m - 1.
            for (int i = 1; i <= 12; i++)
            {
                var v = _viewFactory.CreateView<ProfileDateItemView>(null);
                v.SetupItem(i.ToString());
                monthItems.Add(v);
            }
            this.View.SetupMonthScroll(monthItems);

            var dayItems = new List<ProfileDateItemView>();
            // The day wheel always has 31 rows; the view limits the day to the selected month's
            // length.
            for (int i = 1; i <= 31; i++)
            {
                var v = _viewFactory.CreateView<ProfileDateItemView>(null);
                v.SetupItem(i.ToString());
                dayItems.Add(v);
            }
            this.View.SetupDayScroll(dayItems);

            var yearItems = new List<ProfileDateItemView>();
            // Years run from StartAvailableYear to the current year minus 18 inclusive, so the
            // last row is the default year used below.
            for (int i = StartAvailableYear; i <= DateTime.Now.Year - 18; i++)
            {
                var v = _viewFactory.CreateView<ProfileDateItemView>(null);
                v.SetupItem(i.ToString());
                yearItems.Add(v);
            }
            this.View.SetupYearScroll(yearItems);

            if (_date.HasValue)
            {
                this.View.ScrollToMonth(_date.Value.Month);
                this.View.ScrollToDay(_date.Value.Day);
                this.View.ScrollToYear(_date.Value.Year);
            }
            else
            {
                this.View.ScrollToMonth(DateTime.Now.Month);
                this.View.ScrollToDay(DateTime.Now.Day);
                this.View.ScrollToYear(DateTime.Now.Year - 18);
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            this.View.ConfirmBtnClicked -= ConfirmClicked;
            this.View.CancelBtnClicked -= CloseClicked;
            this.View.CloseBtnClicked -= CloseClicked;
            this.View.ChangeDayDownBtnClicked -= ChangeDayDownClicked;
            this.View.ChangeDayUpBtnClicked -= ChangeDayUpClicked;
            this.View.ChangeMonthDownBtnClicked -= ChangeMonthDownClicked;
            this.View.ChangeMonthUpBtnClicked -= ChangeMonthUpClicked;
            this.View.ChangeYearDownBtnClicked -= ChangeYearDownClicked;
            this.View.ChangeYearUpBtnClicked -= ChangeYearUpClicked;
        }

        private void ConfirmClicked()
        {
            Operation.Complete(View.GetChoosenDate());
        }

        private void CloseClicked()
        {
            Operation.Complete(null);
        }

        private void ChangeDayDownClicked()
        {
            // Down buttons pass +1 and up buttons pass -1 to the matching wheel.
            View.ScrollDirectionDay(1);
        }

        private void ChangeDayUpClicked()
        {
            View.ScrollDirectionDay(-1);
        }

        private void ChangeMonthDownClicked()
        {
            View.ScrollDirectionMonth(1);
        }

        private void ChangeMonthUpClicked()
        {
            View.ScrollDirectionMonth(-1);
        }

        private void ChangeYearDownClicked()
        {
            View.ScrollDirectionYear(1);
        }

        private void ChangeYearUpClicked()
        {
            View.ScrollDirectionYear(-1);
        }
    }
}
