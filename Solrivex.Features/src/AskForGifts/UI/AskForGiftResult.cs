/*
 * Lists the three outcomes an ask-for-gift dialog can report: Ok, Cancel and Invite.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.View;

namespace Solrivex.Features.AskForGifts.UI
{
    public enum AskForGiftResult
    {
        Ok,
        Cancel,
        Invite
    }
}
