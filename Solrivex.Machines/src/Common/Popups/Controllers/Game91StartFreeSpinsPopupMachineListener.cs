/*
 * Drives game 91's free-spins extras from state-machine callbacks: it opens the start popup
 * through the controller and runs a HUD element, the "anotherFSstates" node plus the
 * "anotherFStext" label, that shows the expected win tier. On entering free spins the HUD is
 * switched on with empty text. The tier text is written after the begin popup exits, or right away
 * on recovery. After the end popup exits the HUD is switched off and the text cleared. Nodes are
 * looked up by id on every call under the game's root node rather than being cached.
 */
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class Game91StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game91StartFreeSpinsPopupController _startFreeSpinsPopupController;
        private readonly IDisplayConfiguration _displayConfiguration;
        private IClientProperties _clientProperties;
        private Node _hudNode;
        private Node _gameNode;
               
        public Game91StartFreeSpinsPopupMachineListener(ServiceContainer container, Game91StartFreeSpinsPopupController startFreeSpinsPopupController)
            : base(container)
        {
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
            _displayConfiguration = container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;

            _clientProperties = container.GetService<IClientProperties>();
            var gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;

            _hudNode = gameNode.FindById("hudMovingNode");
            // Root node that every HUD lookup in this class searches.
            _gameNode = gameNode;

        }
        /// <summary>
        /// Forwards to the controller without calling the base; the state machine moves on when the
        /// popup view's Closed event resumes it.
        /// </summary>
        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {

            _startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnBeginFreeSpinsEntered(currentResponse, previousResponse);
            // Runs after the base handling, so the HUD is turned on with blank text until the
            // begin popup exits.
            AddWinTypeSceneOnHud();
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnFreeSpinRecoveryEntered(currentResponse, previousResponse);
            // On recovery the popup-exit hook is not used here, so the HUD is turned on and the
            // tier text is written at once.
            AddWinTypeSceneOnHud();

            ShowWinTypeOnHud();
        }

        private void AddWinTypeSceneOnHud()
        {
			// The null-conditionals skip the event when the node or its state machine is absent.
			var hudStates = _gameNode.FindById("anotherFSstates");
			hudStates?.StateMachine?.SendEvent(new ParamEvent<string>("anotherFS_on"));
			var anotherFsTextNode = _gameNode.FindById<TextRendererNode>("anotherFStext");
			// Clears any tier text left from an earlier round.
			anotherFsTextNode.Text = "";
        }

        public override void OnBeginFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnBeginFreeSpinsPopupExited(currentResponse, previousResponse);
            // Fills in the tier only once the start popup is gone.
            ShowWinTypeOnHud();
        }

        /// <summary>
        /// Maps the "ExpectWinning" CollectCount to a label: 0 gives "BIG WIN", 1 "MEGA WIN", 2
        /// "EPIC WIN". Any other value, or no such group, leaves the text as it was, e.g. blank
        /// after AddWinTypeSceneOnHud. The "anotherFS_on" event is sent again, so calling it on
        /// recovery also turns the HUD on.
        /// </summary>
        private void ShowWinTypeOnHud()
        {
			// Reads the state machine's current response, not a callback argument.
			var expectWinning = StateMachine.CurrentResponse.SpecialSymbolGroups
                .FirstOrDefault(x => x.Type == "ExpectWinning")?.CollectCount;
			var hudStates = _gameNode.FindById("anotherFSstates");
			hudStates?.StateMachine?.SendEvent(new ParamEvent<string>("anotherFS_on"));
			var anotherFsTextNode = _gameNode.FindById<TextRendererNode>("anotherFStext");
			switch (expectWinning)
			{
				case 0:
					anotherFsTextNode.Text = "BIG WIN";
					break;
				case 1:
					anotherFsTextNode.Text = "MEGA WIN";
					break;
				case 2:
					anotherFsTextNode.Text = "EPIC WIN";
					break;
			}
        }

        public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnEndFreeSpinsPopupExited(currentResponse, previousResponse);
            DeleteWinTypeSceneFromHud();
        }

        /// <summary>
        /// Sends "anotherFS_off" and blanks the text so the HUD shows nothing after free spins end.
        /// </summary>
        private void DeleteWinTypeSceneFromHud()
        {
			var hudStates = _gameNode.FindById("anotherFSstates");
			hudStates?.StateMachine?.SendEvent(new ParamEvent<string>("anotherFS_off"));
			var anotherFsTextNode = _gameNode.FindById<TextRendererNode>("anotherFStext");
			anotherFsTextNode.Text = "";
        }

    }
}
