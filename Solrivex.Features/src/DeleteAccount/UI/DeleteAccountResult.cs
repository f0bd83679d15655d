/*
 * Names how the delete account UI ends: Deleted or Canceled.
 */
namespace Solrivex.Features.DeleteAccount.UI
{
    public enum DeleteAccountResult
    {
        Deleted,
        Canceled,
    }
}
