using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.Features.Common.BundleItems
{
	/// <summary>
	/// Used to properly fill CustomIt itemNode from base fragment with appropriate parameters and localizate them
	/// </summary>
	public interface ICustomItemParameterHelper
	{
		/// <summary>
		/// Item type used in descriptor to fill it properly
		/// </summary>
		string ItemType { get; }

		/// <summary>
		/// Called to set all parameters defined by descriptor and localize them properly
		/// </summary>
		/// <param name="itemType"></param>
		/// <param name="view">Item view with can be any set of Labels or SuperTextField</param>
		/// <param name="parameters">List of parameters defined by operator</param>
		void SetupParameters(string itemType, Node view, List<MapEntryStringValueDTO> parameters);
	}
}
