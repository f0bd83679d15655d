/*
 * Connects an optional banner button in the slot scene to the browser, which opens a fixed
 * external page. The browser service is resolved in the constructor. Initialize looks up the
 * "bannerBtn" node and subscribes before calling base.Initialize, and Deinitialize unsubscribes
 * before calling base.Deinitialize. If the scene has no such node, no handler is attached and
 * neither method does anything beyond the base call.
 */
using Solrivex.Common.Services;
using JetBrains.Annotations;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots
{
    public class MainAppBannerController : GameComponentProvider
    {
        private readonly IBrowser _browser;

        private ButtonNode _bannerButton;

        public MainAppBannerController([NotNull] ServiceContainer container) : base(container)
        {
            var lobbyFacade = container.GetService<LobbyFacade>();
            _browser = lobbyFacade.Resolve<IBrowser>();
        }

        public override void Initialize()
        {
            var gameResourcesProvider = Container.GetService<IGameResourcesProvider>();
            _bannerButton = gameResourcesProvider.SlotNode.FindById<ButtonNode>("bannerBtn");
            if (_bannerButton != null)
            {
                _bannerButton.Clicked += OnBannerButtonClicked;
            }

            base.Initialize();
        }

        protected override void Deinitialize()
        {
            if (_bannerButton != null)
            {
                _bannerButton.Clicked -= OnBannerButtonClicked;
            }

            base.Deinitialize();
        }


        /// <summary>
        /// Each click opens the same fixed page; the handler keeps no state and ignores repeated
        /// clicks.
        /// </summary>
        private void OnBannerButtonClicked()
        {
            _browser.OpenPage("https://app.appsflyer.com/APP_ID?pid=SnowQueenApp&c=MainBanner");
        }
    }
}
