/*
 * Turns the challenge indicator on or off; disabling takes an optional force flag that defaults to
 * false.
 */
namespace Solrivex.Features.Common
{
	public interface IChallengeIndicatorController
	{
		void DisableIndicator(bool force = false);

		void EnableIndicator();
	}
}
