/*
 * Binds SendGiftModel items to GiftRequestItem child views; all behaviour is inherited, and the
 * views come from the creator passed to the constructor.
 */
using Solrivex.Common.Scroll;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Features.AskForGifts.UI
{
	public class AskForGiftsScrollBinding : CachedScrollBindingBase<SendGiftModel, GiftRequestItem>
	{
		public AskForGiftsScrollBinding(IChildViewCreator<GiftRequestItem> childProvider) : base(childProvider)
		{
		}
	}
}
