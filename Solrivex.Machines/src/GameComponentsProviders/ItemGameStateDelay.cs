/*
 * Per-element delay override for ElementsStateController, used only when the firing game state
 * equals GameState and its entered-or-exited side equals EnteredState.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class ItemGameStateDelay
    {
        public int Delay { get; private set; }
        public string GameState { get; private set; }
        public bool EnteredState { get; private set; }

        public ItemGameStateDelay(int delay, string state, bool enteredState)
        {
            Delay = delay;
            GameState = state;
            EnteredState = enteredState;
        }
    }
}
