/*
 * Sends personal-offer analytics as FluentClientEvent objects of type "personal_offer": a
 * resource-load failure, the outcome of navigating to a free-spins machine, option scrolling and
 * viewing time. Every event carries the personal-offer initiator, with the trigger or the offer's
 * server trigger as initiator id. The free-spins check walks the machine's state through the lobby
 * holder and IGameAvailabilityCheck. It reports the first problem found, or "succeeded" when none
 * applies.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.Util;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.PersonalOffers.ClientEvents
{
    public class PersonalOffersClientEvents: IPersonalOffersClientEvents
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IGameAvailabilityCheck _gameAvailabilityCheck;
        private readonly IPersonalOfferResourceLoader _personalOfferResourceLoader;
        private const string EventType = "personal_offer";
        private const string FreeSpinsEventName = "free_spins_navigation";

        private const string ScrollEventName = "scrolling";
        private const string PoTimeEventName = "viewing_time";

        private const string LoadErrorName = "booster_scene_not_loaded";
        public PersonalOffersClientEvents(IAnalyticsService analyticsService, ILobbyArenaHolder lobbyArenaHolder, IGameAvailabilityCheck gameAvailabilityCheck,
            IPersonalOfferResourceLoader personalOfferResourceLoader)
        {
            _analyticsService = analyticsService;
            _lobbyArenaHolder = lobbyArenaHolder;
            _gameAvailabilityCheck = gameAvailabilityCheck;
            _personalOfferResourceLoader = personalOfferResourceLoader;
        }

        public void TrackNotLoaded(PersonalOfferDTO offer, string trigger)
        {
            // The event value is the resource URL that the loader gives for this offer.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, LoadErrorName)
                .WithInitiator(PersonalOfferContext.POInitiator.GetDescription()).WithInitiatorId(trigger).WithFeatureId(offer.Id.ToString())
                .WithEventValue(_personalOfferResourceLoader.GetResourceUrl(offer)));
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first match, so a machine both in
        /// maintenance and not downloaded is reported only as "maintenance". This method only
        /// reports; nothing here prevents the machine from being opened.
        /// </summary>
        public void TrackFreeSpinsOpenProblemIfAny(Offer displayedOffer, string machineId)
        {
            var machine = _lobbyArenaHolder.GetMachineById(machineId);

            if (machine == null)
            {
                TrackFreeSpinsProblem(displayedOffer, machineId, "machine_not_found");
            }else if (machine.IsMaintenance())
            {
                TrackFreeSpinsProblem(displayedOffer, machineId, "maintenance");
            }else if (machine.IsComingSoon())
            {
                TrackFreeSpinsProblem(displayedOffer, machineId, "coming_soon");
            }else if (machine.IsUpdateRequired())
            {
                TrackFreeSpinsProblem(displayedOffer, machineId, "update_required");
            }
            else if (!_gameAvailabilityCheck.AvailableForCurrentLevel(machine) && !machine.IsFeatured() && !machine.IsFeaturedQuietly())
            {
                TrackFreeSpinsProblem(displayedOffer, machineId, "locked");
            }else if (!_gameAvailabilityCheck.AvailableForCurrentVersion(machine))
            {
                TrackFreeSpinsProblem(displayedOffer, machineId, "version_incompatible");

            }
            else if (!_gameAvailabilityCheck.IsPrecompiled(machine) && !_gameAvailabilityCheck.IsGameReady(machine))
            {
                TrackFreeSpinsProblem(displayedOffer, machineId, "not_downloaded");
            }
            else if (!_gameAvailabilityCheck.IsGameCodeExists(machine))
            {
                TrackFreeSpinsProblem(displayedOffer, machineId, "no_game_code");
            }else
            {
                _analyticsService.TrackEvent(new FluentClientEvent(EventType, FreeSpinsEventName)
                    .WithEventValue("succeeded").WithInitiator(PersonalOfferContext.POInitiator.GetDescription()).WithInitiatorId(displayedOffer.ServerTrigger)
                    .WithFeatureId(displayedOffer.PersonalOffer.Id.ToString()).WithSubfeature(machineId));
            }
        }

        /// <summary>
        /// Failure variant: event value "failed", the machine id as subfeature, and the reason
        /// string as the additional params.
        /// </summary>
        private void TrackFreeSpinsProblem(Offer offer, string machineId, string error)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, FreeSpinsEventName)
                .WithEventValue("failed").WithFeatureId(offer.PersonalOffer.Id.ToString()).WithSubfeature(machineId).WithInitiator(PersonalOfferContext.POInitiator.GetDescription())
                .WithInitiatorId(offer.ServerTrigger).WithAdditionalParams(error));
        }

        /// <summary>
        /// The event value is the newly selected option's id and the subfeature is its type. The
        /// additional params include the given time span formatted as hh:mm:ss.
        /// </summary>
        public void TrackScrolling(POInitiator poInitiator, string trigger, PersonalOfferDTO offer, PaymentOptionDTO newOption, TimeSpan timeSpan)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, ScrollEventName)
                .WithEventValue(newOption.Id.ToString()).WithSubfeature(newOption.Type).WithFeatureId(offer.Id.ToString())
                .WithInitiator(poInitiator.GetDescription()).WithInitiatorId(trigger)
                .WithAdditionalParams(POBaseEventWithParams.GenerateAdditionalParams(offer, newOption, timeSpan)));
        }

        public void TrackPoTime(POInitiator poInitiator, string trigger, PersonalOfferDTO personalOffer, PaymentOptionDTO activeOption, TimeSpan leftOfferTime, long timeMs)
        {
            // timeMs is cast to int before dividing, so the value is whole seconds rounded toward
            // zero: 2999 ms gives "2".
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, PoTimeEventName)
                .WithEventValue(((int)timeMs/1000).ToString()).WithSubfeature(activeOption.Type).WithFeatureId(personalOffer.Id.ToString())
                .WithInitiator(poInitiator.GetDescription()).WithInitiatorId(trigger)
                .WithAdditionalParams(POBaseEventWithParams.GenerateAdditionalParams(personalOffer, activeOption, leftOfferTime)));
        }
    }
}
