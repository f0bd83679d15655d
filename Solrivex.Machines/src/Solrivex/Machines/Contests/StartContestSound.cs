/*
 * Wraps the contest start sound view base around a root node; ContestView triggers its playback.
 */
using Solrivex.BaseViews;
using Pulse.Scene;

namespace Solrivex.Machines.Contests
{
    public class StartContestSound : CommonStartContestSoundViewBase
    {
        public StartContestSound(Node root) : base(root)
        {
        }
    }
}
