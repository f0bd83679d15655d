/*
 * View helper contract that fills coin and amount text nodes and holders from one extra purchase
 * item, with a short-format flag.
 */
using System.Collections.Generic;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
	public interface IValdariaViewManager
	{
		void SetupExtraPurchaseItem(ExtraPurchaseItemDTO extraItem, BitmapTextNode coinsNode, List<BitmapTextNode> amountNodes, List<Node> holders, bool shortFormat);
	}
}
