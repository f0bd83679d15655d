/*
 * Defines the booster toasts for the contest screen. The shared base sets the close buttons, the
 * display delay, hiding and which toasts may displace another. Each subclass only chooses the
 * IBoosterToasts tutorial animation that runs on show. The toast framework calls GetCloseButtons,
 * ShowToast and HideToast, and each of these reaches into the injected IBoosterToasts, so its
 * buttons and animations must exist before a toast is used.
 */
using System.Collections.Generic;
using Solrivex.Features.Toasts;
using Solrivex.Machines.Contests.Views;
using Pulse.Scene;

namespace Solrivex.Machines.Contests.Toasts
{
    public abstract class BoosterToastBase : TemporaryToast, IDisplaceSupport
    {
        public IBoosterToasts BoosterToasts { get; set; }

        protected BoosterToastBase(IBoosterToasts boosterToasts)
        {
            BoosterToasts = boosterToasts;
        }

        /// <summary>
        /// Both the dedicated close button and the booster button itself are reported as close
        /// buttons for every booster toast.
        /// </summary>
        protected override IEnumerable<ButtonNode> GetCloseButtons(ToastsView view)
        {
            yield return BoosterToasts.BoosterToastCloseBtn;
            yield return BoosterToasts.BoosterBtn;
        }

        /// <summary>
        /// Left empty, together with DisableCloseButton, so enable and disable requests from the
        /// framework leave these shared buttons exactly as they are.
        /// </summary>
        protected override void EnableCloseButton(ButtonNode button)
        {
        }

        protected override void DisableCloseButton(ButtonNode button)
        {
        }

        /// <summary>
        /// Every booster toast returns the same 5000 here; the config passed in is not read.
        /// </summary>
        protected override int GetDelay(ToastConfig config)
        {
            return 5000;
        }

        protected override void HideToast(ToastsView view)
        {
            BoosterToasts.TutorialBoosterTop_tutorialHide();
        }

        /// <summary>
        /// Another toast can displace this one only if it is a booster toast (any subclass of this
        /// base), a ContestResultToast or a ContestEndedToast; every other IDisplaceSupport gets
        /// false.
        /// </summary>
        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            return toast is BoosterToastBase || toast is ContestResultToast || toast is ContestEndedToast;
        }
    }

    public class ActivateBoosterToast : BoosterToastBase
    {
        public ActivateBoosterToast(IBoosterToasts boosterToasts) : base(boosterToasts)
        {
        }

        /// <summary>
        /// The subclasses differ only in which IBoosterToasts animation they trigger on show; all
        /// of them hide through the same call in the base.
        /// </summary>
        protected override void ShowToast(ToastsView view)
        {
            BoosterToasts.TutorialBoosterTop_toastActivateBooster();
        }
    }

    public class ActivateFreeBoosterToast : BoosterToastBase
    {
        public ActivateFreeBoosterToast(IBoosterToasts boosterToasts) : base(boosterToasts)
        {
        }

        protected override void ShowToast(ToastsView view)
        {
            BoosterToasts.TutorialBoosterTop_toastActivateFreeBooster();
        }
    }

    public class BoosterEndedToast : BoosterToastBase
    {
        public BoosterEndedToast(IBoosterToasts boosterToasts) : base(boosterToasts)
        {
        }

        protected override void ShowToast(ToastsView view)
        {
            BoosterToasts.TutorialBoosterTop_toastBoosterEnded();
        }
    }

    public class YouAreCloseToast : BoosterToastBase
    {
        public YouAreCloseToast(IBoosterToasts boosterToasts) : base(boosterToasts)
        {
        }

        protected override void ShowToast(ToastsView view)
        {
            BoosterToasts.TutorialBoosterTop_toastCloseToTop();
        }
    }

    public class WinningTeamToast : BoosterToastBase
    {
        public WinningTeamToast(IBoosterToasts boosterToasts) : base(boosterToasts)
        {
        }

        protected override void ShowToast(ToastsView view)
        {
            BoosterToasts.TutorialBoosterTop_toastWinningTeam();
        }
    }

    public class LosingTeamToast : BoosterToastBase
    {
        public LosingTeamToast(IBoosterToasts boosterToasts) : base(boosterToasts)
        {
        }

        protected override void ShowToast(ToastsView view)
        {
            BoosterToasts.TutorialBoosterTop_toastLosingTeam();
        }
    }
}
