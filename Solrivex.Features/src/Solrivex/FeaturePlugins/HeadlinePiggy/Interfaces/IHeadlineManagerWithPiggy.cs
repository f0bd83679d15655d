using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces
{
    /// <summary>
    /// Interface that must be implemented by any IHeadlineManager that supports HeadlinePiggyBank functionality
    /// (collecting chips in a piggy bank during "in session" time and issuing additional resources/chips/collectibles when headline offering is presented "post session")
    /// </summary>
    public interface IHeadlineManagerWithPiggy
    {
        /// <summary>
        /// Gets the Payment option wrapper that was used to show current headline on Client Side
        /// </summary>
        /// <value>
        /// The Not null payment option Wrapper 
        /// </value>
        SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper { get; }

        /// <summary>
        /// Must report whether piggy bank support is active for this headline manager.
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// Gets the headline piggy bank information returned by GetHeadline call of Api.
        /// </summary>
        /// <value>
        /// The headline piggy bank information.
        /// </value>
        HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo { get; }

        Task RefreshHeadline();

        /// <summary>
        /// Hands chips accumulated during the session to the piggy bank, keyed by name.
        /// </summary>
        void CollectPiggyChips(Dictionary<string, int> piggyChips);
    }
}
