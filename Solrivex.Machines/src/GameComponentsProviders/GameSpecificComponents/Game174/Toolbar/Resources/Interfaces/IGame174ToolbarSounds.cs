/*
 * Plays or stops a Game174 toolbar sound chosen by collected item index; playback can be
 * exclusive.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources.Interfaces
{
    public interface IGame174ToolbarSounds
    {
        void Play(int collectedItemIndex, bool exclusive);

        void Stop(int collectedItemIndex); 
    }
}
