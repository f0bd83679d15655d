/*
 * Three analytics events for treasure places, one each for collect, activate and show, that differ
 * only in their event name. Each keeps the place description passed in and sends its ToString text
 * as the event value.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Features.Challenges.TreasureBox;

namespace Solrivex.Features.Challenges.ClientEvents
{
    public class CollectTreasureClientEvent : BaseClientEvent
    {
        private readonly TreasurePlaceDescription _place;

        public CollectTreasureClientEvent(TreasurePlaceDescription place) : base("challenges", "treasure_collect")
        {
            _place = place;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            // Whatever TreasurePlaceDescription's ToString returns becomes the analytics value, so
            // any change to that text changes the reported data.
            model.EventValue = _place.ToString();

            base.FillEventModel(ref model);
        }
    }

    public class ActivateTreasureClientEvent : BaseClientEvent
    {
        private readonly TreasurePlaceDescription _place;

        /// <summary>
        /// Built by TrackTreasureActivate from a task's required place rather than from a place
        /// object.
        /// </summary>
        public ActivateTreasureClientEvent(TreasurePlaceDescription place) : base("challenges", "treasure_activate")
        {
            _place = place;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            model.EventValue = _place.ToString();

            base.FillEventModel(ref model);
        }
    }

    public class ShowTreasureClientEvent : BaseClientEvent
    {
        private readonly TreasurePlaceDescription _place;

        public ShowTreasureClientEvent(TreasurePlaceDescription place) : base("challenges", "treasure_show")
        {
            _place = place;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            model.EventValue = _place.ToString();

            base.FillEventModel(ref model);
        }
    }
}
