/*
 * Holds the immutable data PositionBasedSlotPanelTooltipActionQueue needs for one tooltip: the
 * source whose FeatureName sets its queue order, the show and hide actions, and two delays in
 * milliseconds.
 */
using System;
using Solrivex.Machines.Common;

namespace Solrivex.Machines.Slots.Common
{
    public class SlotPanelActionTooltip
    {
        public IIndicatorsPositionsSupport Source { get; }
        public Action Show { get; }
        public Action Hide { get; }
        public int MsDuration { get; }
        public int MsAcquire { get; }

        public SlotPanelActionTooltip(IIndicatorsPositionsSupport source, Action show, Action hide, int msDuration, int msAcquire)
        {
            Source = source;
            Show = show;
            Hide = hide;
            MsDuration = msDuration;
            MsAcquire = msAcquire;
        }
    }
}
