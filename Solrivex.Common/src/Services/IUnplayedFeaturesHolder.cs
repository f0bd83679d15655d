/*
 * Holds unfinished free-spin and bonus features and raises an event when updated.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Common.Services
{
    public interface IUnplayedFeaturesHolder
	{
		event Action FeaturesUpdated;

		bool IsAnyFsUnfinished { get; }
		bool IsAnyBgUnfinished { get; }
		List<UnfinishedFsBonusDTO> UnfinishedFsBonuses { get; }

		/// <summary>
		/// Takes the response type returned by ISlotFeaturesApiService.GetUnplayedFeatures.
		/// </summary>
		void UpdateFeatures(UnfinishedFsBonusFeatureResponse response);
	}
}
