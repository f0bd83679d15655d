/*
 * Chooses a coin node by coin type and by start and end positions, and resets the coins.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Coins;
using Pulse;

namespace Solrivex.Lobby.Lobby
{
	public interface ICoinsHolder
	{
		ICoinNode ChooseCoinByDistance(CoinType coinType, Vector2D start, Vector2D end);
		void ResetCoins();
	}
}
