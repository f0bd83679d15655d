/*
 * Rewrites the multiplier data in the game state machine's current spin response when a
 * buy-feature response is handled. It removes the first special symbol group typed "Multiplier"
 * from the response. When the response's additional data is a collapsing group, it also removes
 * one from that group's last step. If the "multiplierForFs" extra parameter is present, it adds a
 * fresh "Multiplier" group carrying that value. The state machine is resolved once in the
 * constructor, so each call acts on whichever response is current at that time.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game171
{
    public class Game171BuyFeatureInfoUpdater : IBuyFeatureInfoUpdater
    {
        private readonly ServiceContainer _container;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game171BuyFeatureInfoUpdater(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public async void HandleResponse(List<MapEntryStringValue> extraParams)
        {
            SpecialSymbolGroup multiplier = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault((SpecialSymbolGroup x) => x.Type == "Multiplier");
            // When no multiplier group exists, multiplier is null and Remove finds nothing to take
            // out; only the first match is ever removed.
            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Remove(multiplier);
            InternalCollapsingSpecGroup group = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
            if (group != null)
            {
                var groups = group.Groups;
                // Only the last collapse step is cleaned, and only its first multiplier group.
                if (groups.Any()
                    && groups.Last().SpecialSymbolGroups != null
                    && groups.Last().SpecialSymbolGroups.Any((SpecialSymbolGroup g) => g.Type == "Multiplier"))
                {
                    SpecialSymbolGroup mult = groups.Last().SpecialSymbolGroups.FirstOrDefault((SpecialSymbolGroup g) => g.Type == "Multiplier");
                    groups.Last().SpecialSymbolGroups.Remove(mult);
                }
            }
            if (extraParams.Any((MapEntryStringValue x) => x.Key == "multiplierForFs"))
            {
                SpecialSymbolGroup multGroup = new SpecialSymbolGroup();
                // int.Parse throws on a non-integer value; a value of "3" yields a group whose
                // TotalJackPotWin is 3.
                int multCount = int.Parse(extraParams.FirstOrDefault((MapEntryStringValue x) => x.Key == "multiplierForFs").Value);
                multGroup.Type = "Multiplier";
                multGroup.TotalJackPotWin = multCount;
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(multGroup);
            }
        }
    }
}
