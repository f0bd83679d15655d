/*
 * Holds the selectable SendGiftModel list that the ask-for-gifts scroll shows; its selection
 * behaviour is entirely inherited.
 */
using System.Collections.Generic;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Features.AskForGifts.UI
{
	public class AskForGiftsScrollModel : SelectableItemScrollModel<SendGiftModel>
	{
		public AskForGiftsScrollModel(IList<SendGiftModel> models) : base(models)
		{
		}
	}
}
