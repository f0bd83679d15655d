/*
 * Opens the map, optionally at a given step, and closes it. It also reports whether the map is
 * shown, blocks its buttons, sets the current step and exposes the active map configuration.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.MapComponent
{
    public interface IMapFeatureComponent
    {
        IMapConfiguration GetCurrentMapConfig { get; }
        
        void OpenMap();
        void OpenMapOnStep(int step);
        void CloseMap();

        bool IsMapShown();
        void BlockButtons(bool block);

        void SetMapStep(int step);
    }
}
