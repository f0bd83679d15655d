/*
 * Hosts the games-unlocked popup, whose result is the chosen machine or null. It stores its
 * constructor arguments and passes them to the controller in OnCreated, because the controller
 * reads them when it initializes. Animation and fogging are manual. On finish, it waits for the
 * popup's hide event before base cleanup runs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.LevelMap.ClientEvents;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public class GamesUnlockedOperation : PopupOperation<GamesUnlockedController, GamesUnlockedView, Machine>
    {
        private readonly int _level;
        private readonly List<string> _machineIds;
        private readonly bool _closeAfterDelay;
        private readonly bool _fromLevelMap;

        public GamesUnlockedOperation(List<string> machineIds, int level, bool closeAfterDelay, bool fromLevelMap, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            _level = level;
            _machineIds = machineIds;
            _closeAfterDelay = closeAfterDelay;
            _fromLevelMap = fromLevelMap;
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;
        protected override bool LazyHide => false;

        protected override async Task FinishExecution()
        {
            // Waits for the hide_popup event to finish before the base finish logic runs.
            await View.PopupHolder.Popup.SendEventAndWait("hide_popup").ConfigureAwait(false);
            await base.FinishExecution().ConfigureAwait(false);
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            Controller.Setup(_level, _machineIds, _closeAfterDelay, _fromLevelMap);
        }

        public override bool HandleBackKey()
        {
            // If operation isn't completed yet, say controller to close popup.
            // If operation already completed (on close btn clicked or after moment event) do nothing.
            if (!IsCompleted)
            {
                Controller.CloseClicked();
            }
            // Returns true in both branches, so the back key always counts as handled here.
            return true;
        }
    }
}
