/*
 * Binds SendGiftModel entries to SendListItem views; all the list item handling comes from the
 * generic list binding base.
 */
using Solrivex.Common.Scroll;
using Solrivex.Features.Common.UI.Common;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.SendGifts
{
    /// <summary>
    /// Подготавливает и перерисовывает элементы списка
    /// </summary>
    public class SendGiftsScrollBinding : ListItemScrollBinding<SendGiftModel, SendListItem>
	{
		public SendGiftsScrollBinding(IChildViewCreator<SendListItem> childProvider) : base(childProvider)
		{
		}
	}
}
