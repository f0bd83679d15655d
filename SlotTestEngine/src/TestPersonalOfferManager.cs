/*
 * Implements IPersonalOffersManager without any offer behaviour. LogTrigger always reports false
 * and Dispose does nothing, while the other operations throw NotImplementedException when called.
 * Nothing here assigns LastRefresh, ActiveOffer or Suspended, so they keep their default values.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Payment.Dto;

namespace SlotTestEngine
{
    public class TestPersonalOfferManager
        : IPersonalOffersManager
    {
        public event Action<Offer> OfferReceived;

        public event Action<Offer> OfferFinished;

        /// <summary>
        /// Never set in this class, so it reads as default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public DateTime LastRefresh { get; private set; }

        public void ResetData()
        {
            throw new NotImplementedException();
        }

        public void Init(PersonalOfferResponse response)
        {
            throw new NotImplementedException();
        }

        public void Refresh(PersonalOfferResponse personalOfferResponse)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// ActiveOffer stays null and Suspended stays false, since no member of this class writes
        /// them.
        /// </summary>
        public Offer ActiveOffer { get; private set; }
        public bool Suspended { get; private set; }

        /// <summary>
        /// Every parameter is ignored. The method is async with no await, so it returns an already
        /// completed Task whose result is false, whatever trigger, suspended flag or context is
        /// passed.
        /// </summary>
        public async Task<bool> LogTrigger(TriggerType trigger, bool ignoreSuspendedState = false,
            IOperationContext context = null)
        {
            return false;
        }

        public Task<bool> CheckOffersForActivation(IOperationContext context = null)
        {
            throw new NotImplementedException();
        }

        public void SuspendOfferCreation()
        {
            throw new NotImplementedException();
        }

        public void ResumeOfferCreation()
        {
            throw new NotImplementedException();
        }

        public void AcceptOffer(Offer offer)
        {
            throw new NotImplementedException();
        }

        public Task NotifyActiveOffer(IOperationContext context)
        {
            throw new NotImplementedException();
        }

        public Task ActivateOfferById(string id, IOperationContext context)
        {
            throw new NotImplementedException();
        }

        public Task ActivateOfferByTrigger(string subType, IOperationContext context)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Holds no resources, so disposing is empty and can be repeated without effect.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
