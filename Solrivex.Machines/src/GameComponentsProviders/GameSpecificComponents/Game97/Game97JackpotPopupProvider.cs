namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97
{
    using Solrivex.Common.View;
    using Pulse;
    using Pulse.Content;

    /// <summary>
    /// Popup provider for progressive jackpot popup.
    /// </summary>
    internal class Game97JackpotPopupProvider : BasePopupProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Game97JackpotPopupProvider"/> class.
        /// </summary>
        /// <param name="container">The <see cref="ServiceContainer"/> for popup.</param>
        /// <param name="contentManager">The content manager for popup assets.</param>
        /// <param name="sceneName">The popup scene name.</param>
        /// <param name="stopBackgroundSoundOnStart">Flag to stop background sound.</param>
        public Game97JackpotPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "jackpot.scene", bool stopBackgroundSoundOnStart = true)
            : base(container, contentManager, sceneName)
        {
            // The view must exist before the controller, which hooks its Showed event and state
            // changes.
            View = new Game97JackpotPopupView(container, RootScene, PopupScene);
            var controller = new Game97JackpotPopupController(View, Container, stopBackgroundSoundOnStart);
            // Registered so the base provider manages this controller's lifetime with the popup.
            Controllers.Add(controller);
        }

        /// <summary>
        /// Gets the value of <see cref="Game97JackpotPopupView"/>.
        /// </summary>
        public Game97JackpotPopupView View { get; }
    }
}
