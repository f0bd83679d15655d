/*
 * Shows a contest name and place for a fixed 8000 ms, running the onShow callback first through
 * Toast. Its CanBeDisplaced answers false for every toast.
 */
using System;

namespace Solrivex.Features.Toasts
{
    public class ContestResultToast : Toast, IDisplaceSupport
    {
        public string ContestName { get; private set; }
        public int Place { get; private set; }
        
        public ContestResultToast(string contestName, int place, Action onShow, Action onHide) : base(onShow, onHide)
        {
            ContestName = contestName;
            Place = place;
        }

        protected override int GetDelay(ToastConfig config)
        {
            // Ignores ToastConfig entirely, whatever delay the config holds.
            return 8000;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ShowContestResultToast(ContestName, Place);
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastContests_hide();
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            return false;
        }
    }
}
