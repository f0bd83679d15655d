/*
 * Holds the selectable SendGiftModel list for the send-gifts scroll, adding nothing to its base.
 */
using System.Collections.Generic;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Lobby.Lobby.Modes.SendGifts
{
    public class SendGiftsScrollModel : SelectableItemScrollModel<SendGiftModel>
    {
        public SendGiftsScrollModel(IList<SendGiftModel> models) : base(models)
        {
        }
    }
}
