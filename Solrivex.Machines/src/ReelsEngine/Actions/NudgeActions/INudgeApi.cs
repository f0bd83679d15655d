/*
 * Reports whether a nudge is needed, which reels show partly visible nudges, and the nudge groups.
 */
namespace Solrivex.Machines.Slots.ReelsEngine.Actions.NudgeActions
{
    using System.Collections.Generic;

    public interface INudgeApi
    {
        bool IsNugdeRequied { get; }
        List<int> NudgeParticlyVisibleOnReels { get; }
        List<NudgeGroup> GetNudgeGroups();
    }
}
