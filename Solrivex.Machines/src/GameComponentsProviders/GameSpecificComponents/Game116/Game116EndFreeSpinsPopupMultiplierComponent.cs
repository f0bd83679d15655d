/*
 * Shows, on the start-free-spins popup, how many sticky positions the current spin response holds.
 * The constructor looks up the popup's view, its "stikyWildText" node and the game state machine
 * once. When the begin-free-spins-popup state is entered, the position count of the first
 * "StickyPositions" group is written into that text.
 */
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.Common;
using Pulse.Scene;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game116
{
	public class Game116EndFreeSpinsPopupMultiplierComponent : StateMachineListener 
	{
        private StartFreeSpinsPopupProvider _freeSpinsPopupProvider;
        private Node _view;
        private BitmapTextNode _stikyWildText;
        private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        

        public Game116EndFreeSpinsPopupMultiplierComponent(Pulse.ServiceContainer container):base(container)
        {
            _freeSpinsPopupProvider = container.GetService<StartFreeSpinsPopupProvider>();
            _view = _freeSpinsPopupProvider.View.View;
            
            _stikyWildText = _view.FindById<BitmapTextNode>("stikyWildText");

            
            _gameStateMachine = container.GetService
                <ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
        }
        
        public override void OnBeginFreeSpinsPopupEntered(ReelEngine.NetAPI.ISpinResponse currentResponse, ReelEngine.NetAPI.ISpinResponse previousResponse)
        {
            var stickyGroup =_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x=>x.Type == "StickyPositions");
            // With no "StickyPositions" group, the text keeps whatever it showed before.
            if (stickyGroup != null)
            {
                _stikyWildText.Text = stickyGroup.Positions.Count.ToString();
            }
        }
    }
}
