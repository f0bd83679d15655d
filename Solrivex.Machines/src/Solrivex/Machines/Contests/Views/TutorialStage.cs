/*
 * Ordered tutorial stages: ShowButton is 0, ShowBadge is 1 and Completed is 2.
 */
namespace Solrivex.Machines.Contests.Views
{
    public enum TutorialStage
    {
        ShowButton,
        ShowBadge,
        Completed,
    }
}
