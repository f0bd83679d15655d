/*
 * Game168 toolbar progress: reset it, or raise it by an increment for a given reel.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.Toolbar
{
	public interface IGame168Toolbar
	{
		void ResetProgress();
		void IncrementProgress(int increment, int reel);
	}
}
