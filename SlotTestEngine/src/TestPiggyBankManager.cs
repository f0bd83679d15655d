/*
 * Presents the piggy bank as disabled for tests. Enabled returns false, while the bank state,
 * dates, initialization and promotion lookups throw NotImplementedException. RealPercent,
 * ThresholdPercent and TimeToUpdate are getter-only auto-properties that are never assigned here,
 * so they return 0 and DateTime.MinValue. The state-change event is declared but never raised by
 * this class.
 */
using Solrivex.Features.PiggyBank.Services;
using System;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Shared;
using Solrivex.Common.Network.Exceptions;

namespace SlotTestEngine
{
    public class TestPiggyBankManager : IPiggyBankManager
    {

        /// <summary>
        /// Callers that check Enabled first can avoid the members that throw.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        public PiggyBankResponse PiggyBank
        {
            get { throw new NotImplementedException(); }
        }

        public DateTime DateUpdate
        {
            get { throw new NotImplementedException(); }
        }

        public DateTime EndTime
        {
            get { throw new NotImplementedException(); }
        }

        public void Initialize(PiggyBankResponse piggyBank)
        {
            throw new NotImplementedException();
        }

        public event Action PiggyBankStateChanged;


        public double RealPercent
        {
            get;
            
        }

        public double ThresholdPercent
        {
            get;
           
        }

        public DateTime TimeToUpdate
        {
            get;

        }


        public PiggyPromotion GetActivePromotionType()
        {
            throw new NotImplementedException();
        }

        public double GetCoinsSafe()
        {
            throw new NotImplementedException();
        }

        public PiggyBankPromotion GetActivePromotion()
        {
            throw new NotImplementedException();
        }

    }
}
