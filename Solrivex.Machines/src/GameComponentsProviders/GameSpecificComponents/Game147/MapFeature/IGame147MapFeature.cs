/*
 * Opens and closes the Game 147 map, optionally at a given step. It reports whether the map is
 * shown, blocks its buttons and sets the current step.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.MapFeature
{
    public interface IGame147MapFeature
    {
        void OpenMap();
        
        void OpenMapOnStep(int step);

        void CloseMap();

        bool IsMapShown();

        void BlockButtons(bool block);

        void SetMapStep(int step);
    }
}
