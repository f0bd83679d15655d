/*
 * Binds SendGiftModel items to SendListItem rows; it adds nothing to the base list binding.
 */
using Solrivex.Common.Scroll;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Lobby.Lobby.Modes.SendGifts
{
    public class SendGiftsScrollBinding : ListItemScrollBinding<SendGiftModel, SendListItem>
    {
        public SendGiftsScrollBinding(IChildViewCreator<SendListItem> childProvider) : base(childProvider)
        {
        }
    }
}
