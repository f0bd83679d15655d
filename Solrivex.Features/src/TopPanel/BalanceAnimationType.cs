/*
 * Chooses whether a balance animation starts from the top or from the balance already shown.
 */
namespace Solrivex.Features.TopPanel
{
	public enum BalanceAnimationType
	{
		FromTop,
		FromExistingBalance
	}
}
