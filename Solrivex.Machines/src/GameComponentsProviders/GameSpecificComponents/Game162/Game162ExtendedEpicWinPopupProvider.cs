/*
 * Builds the Game162 epic win popup by pairing a Game162ExtendedEpicWinPopupView with a
 * Game162ExtendedEpicWinPopupController and registering that controller. The constructor forwards
 * its arguments to the base, inserting a fixed false after startAfterShortWinLines.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Content;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162
{
	internal class Game162ExtendedEpicWinPopupProvider : EpicWinPopupProvider
	{
		private IHierarchicContentManager _contentManager;

		public Game162ExtendedEpicWinPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager,
			ITriggerHandler rteRateUsHandler, string sceneName, string soundSceneName,
			bool stopBackgroundSound = true, bool startAfterShortWinLines = false, List<string> featureGroups = null, bool ignoreOnStartRespins = false) : base(container, contentManager, rteRateUsHandler, sceneName, soundSceneName, stopBackgroundSound, startAfterShortWinLines, false, featureGroups, ignoreOnStartRespins)
		{
		}

		protected override void CreateController()
		{
			// The view and the controller get the same configuration object, so the steps the
			// controller matches against BigWinName are the ones the view was built with.
			EpicWinConfiguration configuration = newLobbyEpicWinConfiguration;
			var view = new Game162ExtendedEpicWinPopupView(RootScene, PopupScene, PopupSoundScene,
				configuration, Container.GetService<SlotAnalytics>());

			// ignoreOnStartRespins reaches the controller here, where it gates the respin skip in
			// all three popup builders.
			EpicController = new Game162ExtendedEpicWinPopupController(view, Container, configuration, _rteRateUsHandler, _stopBackgroundSound, _startAfterShortWinLines, _featureGroups, _ignoreOnStartRespins);
			Controllers.Add(EpicController);
			SubscribeEvents();
		}
	}
}
