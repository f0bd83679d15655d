/*
 * Single operation that restarts the game.
 */
namespace Solrivex.Common
{
	public interface IGameRelauncher
	{
		void Restart();
	}
}
