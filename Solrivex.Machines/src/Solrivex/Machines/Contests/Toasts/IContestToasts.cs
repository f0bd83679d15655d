/*
 * Lists the contest toast calls. Friend-ranking toasts take a ContestUserDTO, and end-of-contest
 * toasts take contest and group names. Booster and team toasts take an IBoosterToasts view, and
 * the first-time toast takes a scene Node to place its tooltip.
 */
using Solrivex.Machines.Contests.Views;
using Solrivex.Network.Api.Contests.Dto;
using Pulse.Scene;

namespace Solrivex.Machines.Contests.Toasts
{
    public interface IContestToasts
    {
        void FriendCatchingUp(ContestUserDTO friend);
        void OutpacedFriend(ContestUserDTO friend);
        void OutpacedByFriend(ContestUserDTO friend);
        void FriendJoined(ContestUserDTO friend);
        void ContestEnded(string contestName);
        void GroupContestLose(string contestName, string winnersGroup);
        void ActivateBooster(IBoosterToasts boosterToasts);
        void ActivateFreeBooster(IBoosterToasts boosterToasts);
        void BoosterEnded(IBoosterToasts boosterToasts);
        void YouAreClose(IBoosterToasts boosterToasts);
        void WinningTeam(IBoosterToasts boosterToasts);
        void LosingTeam(IBoosterToasts boosterToasts);
        void FirstTimeToast(Node viewTooltipPlaceholder);
    }
}
