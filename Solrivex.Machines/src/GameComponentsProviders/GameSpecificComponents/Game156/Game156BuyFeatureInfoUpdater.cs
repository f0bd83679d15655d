/*
 * Removes gold-tracking data from the current spin response when a bought feature's response is
 * handled, and resets the gold display. The constructor looks up the game node, the game state
 * machine and the collect text node once. HandleResponse then takes the NumberOfGold and GoldIcons
 * groups out of the response, switches nodes gold_7 down to gold_4 to their hide state and writes
 * 4 into the collect text.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156
{
    public class Game156BuyFeatureInfoUpdater : IBuyFeatureInfoUpdater
    {
        private readonly ServiceContainer _container;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _gameNode;

        private readonly BitmapTextNode _collect_text;

        public Game156BuyFeatureInfoUpdater(ServiceContainer container)
        {
            _container = container;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Looked up once at construction, so the collect_text node has to exist in the game
            // scene before this updater is built.
            _collect_text = _gameNode.FindById<BitmapTextNode>("collect_text");
        }
        
        public async void HandleResponse(List<MapEntryStringValue> extraParams)
        {
            var numberOfGold = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x=>x.Type == "NumberOfGold");
            var goldIcons = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x=>x.Type == "GoldIcons");
            // The groups are removed from the response object itself, so any code that reads
            // CurrentResponse after this call no longer sees them.
            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Remove(numberOfGold);
            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Remove(goldIcons);
            // Counts down from 7 to 4, so exactly four nodes are hidden: gold_7, gold_6, gold_5
            // and gold_4. Nodes with lower ids are left unchanged.
            for (int id = 7; id >= 4; id--)
            {
                _gameNode.FindById($"gold_{id}").StateMachine.SwitchToState("hide");
            }
            _collect_text.Text = $"{4}";
        }
    }
}
