using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Gift.Dto;

namespace Solrivex.Features.Compensations.Services
{
    /// <summary>
		/// This is a service to cache server's data until it's deleted by this or another compensation call
    /// </summary>
	public interface ICompensationHolder : IRefreshSupport
    {
        /// <summary>
        /// Replaces the cached compensations with the server response. AddNewCompensations appends
        /// to them instead.
        /// </summary>
        void UpdateCompensations(CompensationsResponse compensations);
        IReadOnlyList<SimpleCompensationDTO> GetCompensations();
        IReadOnlyList<SimpleCompensationDTO> GetAvailableCompensations();
        IReadOnlyList<SimpleCompensationDTO> GetAvailableCompensationsForDisplay();
        /// <summary>
        /// Removes one compensation from the cache.
        /// </summary>
        void ForgetCompensation(SimpleCompensationDTO compensation);
        void AddNewCompensations( List<SimpleCompensationDTO> compensations );
    }
}
