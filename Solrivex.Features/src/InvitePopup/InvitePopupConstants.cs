/*
 * Empty class that declares no members and holds no constants.
 */
namespace Solrivex.Features.InvitePopup
{
    public class InvitePopupConstants
    {
    }
}
