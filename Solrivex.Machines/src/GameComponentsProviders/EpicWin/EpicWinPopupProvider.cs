/*
 * Sets up the epic-win popup on top of BasePopupProvider. The constructor stores its options and
 * then calls the virtual CreateController, which builds a view and controller from one shared step
 * configuration, registers the controller in Controllers and subscribes to its closed event. When
 * the controller reports closing, the provider raises its own EpicWinClosed event. Deinitialize
 * undoes the subscription, runs the base teardown and disposes the content manager.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.EpicWin
{
    using System;
    using System.Collections.Generic;
    using Pulse;
    using Pulse.Content;
    using Solrivex.Features.Triggers.Services;
    using Solrivex.Machines.Slots.Common.Analytics;
    using Solrivex.Machines.Slots.Common.Popups.Controllers;
    using Solrivex.Machines.Slots.Common.Popups.Views;

    public class EpicWinPopupProvider : BasePopupProvider
    {
        private IHierarchicContentManager _contentManager;
        public EpicWinPopupController EpicController;

        protected ITriggerHandler _rteRateUsHandler;
        protected bool _stopBackgroundSound;
        protected bool _startAfterShortWinLines;

        protected readonly bool _ignoreOnStartRespins;
        protected List<string> _featureGroups;

        /// <summary>
        /// The event starts with an empty handler, so it can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event Action EpicWinClosed = () => { };

        /// <summary>
        /// Defines three steps with priorities 1 to 3: bigwin with duration 2750, megawin with 3800
        /// and epicwin with 3500. The Game-numbered subclasses also pass this same instance to
        /// their views and controllers.
        /// </summary>
        protected readonly EpicWinConfiguration newLobbyEpicWinConfiguration = new EpicWinConfiguration()
        {
            Steps = new List<EpicWinStep>
            {
                new EpicWinStep() { Priority = 1, WinName = "bigwin", AnimationDuration = 2750 },
                new EpicWinStep() { Priority = 2, WinName = "megawin", AnimationDuration = 3800 },
                new EpicWinStep() { Priority = 3, WinName = "epicwin", AnimationDuration = 3500 }
            },
            IncrementDurationCorrection = 800,
            FinishTextAnimationDelay = 100,

            ClosePopupDelay = 600
        };

        public EpicWinPopupProvider(
            ServiceContainer container,
            IHierarchicContentManager contentManager,
            ITriggerHandler rteRateUsHandler,
            string sceneName,
            string soundSceneName,
            bool stopBackgroundSound = true,
            bool startAfterShortWinLines = false,
            bool isVertical = false,
            List<string> featureGroups = null,
            bool ignoreOnStartRespins = false)
            : base(container, contentManager, sceneName, soundSceneName, isVertical)
        {
            _ignoreOnStartRespins = ignoreOnStartRespins;
            _contentManager = contentManager;
            _rteRateUsHandler = rteRateUsHandler;
            _stopBackgroundSound = stopBackgroundSound;
            _startAfterShortWinLines = startAfterShortWinLines;
            _featureGroups = featureGroups;
            // This call runs from the base-class constructor, so a subclass override executes
            // before that subclass's own constructor body. An override may only rely on the fields
            // assigned above.
            CreateController();
        }

        protected virtual void CreateController()
        {
            EpicWinConfiguration config = newLobbyEpicWinConfiguration;
            var view = new EpicWinPopupView(RootScene, PopupScene, PopupSoundScene, config, Container.GetService<SlotAnalytics>());
            // The last argument is null here; the subclasses call their controllers' constructors
            // without it.
            EpicController = new EpicWinPopupController(view, Container, config, _rteRateUsHandler,
                _stopBackgroundSound, _startAfterShortWinLines, null);
            Controllers.Add(EpicController);
            SubscribeEvents();
        }

        protected virtual void SubscribeEvents()
        {
            if (EpicController != null)
            {
                EpicController.EpicWinClosed += OnEpicWinClosed;
            }
        }

        protected void OnEpicWinClosed()
        {
            EpicWinClosed();
        }

        /// <summary>
        /// Unsubscribes before the base teardown and nulls the controller, so a repeated call skips
        /// that block. The content manager is disposed after the base teardown and then cleared.
        /// </summary>
        protected override void Deinitialize()
        {
            if (EpicController != null)
            {
                EpicController.EpicWinClosed -= OnEpicWinClosed;
                EpicController = null;
            }

            base.Deinitialize();

            if (_contentManager != null)
            {
                _contentManager.Dispose();
                _contentManager = null;
            }
        }
    }
}
