/*
 * Describes the booster tutorial view: one method per tutorial toast plus a hide method, a
 * maximized-scene query, and the booster and toast close buttons as ButtonNodes.
 */
using Pulse.Scene;

namespace Solrivex.Machines.Contests.Views
{
    public interface IBoosterToasts
    {
        void TutorialBoosterTop_toastCloseToTop();
        void TutorialBoosterTop_toastBoosterEnded();
        void TutorialBoosterTop_toastLosingTeam();
        void TutorialBoosterTop_toastActivateFreeBooster();
        void TutorialBoosterTop_toastActivateBooster();
        void TutorialBoosterTop_toastWinningTeam();
        void TutorialBoosterTop_tutorialHide();
        bool IsSceneMaximized();
        ButtonNode BoosterToastCloseBtn { get; }
        ButtonNode BoosterBtn { get; }
    }
}
