/*
 * Picks the free-spins view mode from the name the response gives the free spins, using the mode
 * switching of its base provider.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game58;
    using Pulse;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    /// <summary>
    /// Поставщик режимов для свободных спинов.
    /// Меняет режим только на спине "started".
    /// </summary>
    internal class Game180FreeSpinsModeProvider : Game58FreeSpinsModeProvider
    {
        public Game180FreeSpinsModeProvider(ServiceContainer container, string modePickerNodeName, string modeNameFormat, params string[] allViews)
        : base(container, modePickerNodeName, modeNameFormat, allViews)
        {
        }

        /// <summary>
        /// Runs on entering the animation state. The response is read from the container's state
        /// machine rather than the currentResponse argument. On other spins nothing is called, so
        /// the mode set earlier stays.
        /// </summary>
        protected override void OnAnimationEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var gameStateMachine = this.Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            if (gameStateMachine.CurrentResponse.IsFreeSpins && gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                var name = gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
                this.SetMode(name);
            }
        }
    }
}
