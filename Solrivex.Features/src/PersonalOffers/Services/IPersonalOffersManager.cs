/*
 * Defines the trigger kinds that can surface a personal offer and the contract of the manager that
 * owns offer state. The manager is initialized and refreshed from a PersonalOfferResponse and
 * holds the active offer and a suspended flag. Its methods turn triggers, ids and inbox requests
 * into PoTriggerResult values. Subscribers learn of received, finished, cooled-down and nullified
 * offers through four events.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.PersonalOffers.Services
{
   /// <summary>
   /// Values are implicit and follow declaration order, so Unknown sits in the middle at 7;
   /// inserting or reordering members changes the number of every later member.
   /// </summary>
   public enum TriggerType
   {
      OnLogin,
      OnClosePaymentPage,
      OnCancelPurchase,
      OnFinishPurchasePerUser,
      OnFinishPurchasePerCampaign,
      OnNotEnoughCoins,
      BackToLobby,
      Unknown,
      OnLevelUp,
      OnBigWin,
      OnFreeSpinsBigWin,
      OnMegaWin,
      OnFreeSpinsMegaWin,
      OnEpicWin,
      OnFreeSpinsEpicWin,
      OnInbox,
      LobbyBanner,
      HighRollerRoomBanner,
      ValdariaPopupClose,
      ValdariaDraws,
      OnEnterHighRollerRoom,
   }

   public interface IPersonalOffersManager : IRefreshSupport
   {
      /// <summary>
      /// Exposes a SemaphoreSlim so callers can share one lock around cooldown work; any caller
      /// that waits on it must release it, or later waiters block.
      /// </summary>
      SemaphoreSlim CooldownLocker { get; }
      Task Init(PersonalOfferResponse response);
      Task Refresh(PersonalOfferResponse personalOfferResponse);
      Offer ActiveOffer { get; }
      bool Suspended { get; }
      PersonalOfferResponse PersonalOffersResponse { get; }
      List<IExtraPurchaseIconCreator> ExtraPurchaseIconCreators { get; }

      /// <summary>
      /// Only the trigger and the context are required. The optional arguments default to honoring
      /// the suspended state, no external counter, no parameters, and showAllOffers false.
      /// </summary>
      Task<PoTriggerResult> LogTrigger(TriggerType trigger, IOperationContext context, bool ignoreSuspendedState = false, TriggerCounter externalTriggerCounter = null, IDictionary<string, object> triggerParams = null, bool showAllOffers = false);
      Task<PoTriggerResult> CheckOffersForActivation(IOperationContext context);
      void SuspendOfferCreation();
      void ResumeOfferCreation();

      void AcceptOffer(Offer offer);

      /// <summary>
      /// OfferReceived and OfferFinished pass the Offer, OfferCooldownEnded passes the
      /// PersonalOfferDTO, and ActiveOfferNullified passes nothing.
      /// </summary>
      event Action<Offer> OfferReceived;
      event Action<Offer> OfferFinished;
      event Action<PersonalOfferDTO> OfferCooldownEnded;
      event Action ActiveOfferNullified;

      Task<PoTriggerResult> NotifyActiveOffer(IOperationContext context);
      Task<PoTriggerResult> ValidateInboxOffer(PersonalOfferDTO personalOffer, string trigger);

      Task<PoTriggerResult> ActivateOfferById(string id, string trigger, IOperationContext context, bool needDisplayOffer = true, IDictionary<string, object> triggerParam = null);
      bool HasHigherShowingPriority(string newOfferTrigger, Offer activeOffer);
      Task<PoTriggerResult> ActivateOfferByTrigger(string subType, IOperationContext context);
      void IncrementTrigger(TriggerType triggerType);
      Task<List<PoTriggerResult>> ActivateInboxOfferCollectionByTrigger(TriggerType trigger, IDictionary<string, object> triggerParam = null);
      Task<PoTriggerResult> ActivateInboxOfferById(string personalOfferId, string trigger, IDictionary<string, object> triggerParam = null);
      List<Offer> GetActiveInboxOfferCollectionByTrigger(TriggerType trigger);
      List<PersonalOfferDTO> GetByTriggers(params TriggerType[] triggers);
      bool CheckTriggerConditions(PersonalOfferDTO personalOffer, TriggerCounter externalTriggerCounter, TriggerType trigger, IDictionary<string, object> triggerParam = null);
      bool IsActiveOfferActivated(DateTime timeNow);
      bool PersonalOfferHasTrigger(PersonalOfferDTO personalOffer, string trigger);
      TimeSpan? GetLeftDurationPersonalOffer(PersonalOfferDTO personalOffer);
      List<PersonalOfferDTO> FilterPersonalOffers(List<PersonalOfferDTO> personalOffers);
      bool FilterPersonalOffersByTriggers(Offer offer);

      Task<PersonalOfferDTO> TryToTrackPersonalOfferWithoutDuration(PersonalOfferDTO offer, PersonalOfferType type);
   }
}
