/*
 * Adds display data for an open-games purchase item. When the parameter list carries a machine id
 * that resolves to a known machine, it appends the machine's title as a slot name parameter and
 * tries to place the machine's 1x1 icon into the view. SetupParameters does this work and calls
 * TrySetMachineIcon, which looks the machine up again by the same id. The icon state node is then
 * switched to the custom icon or the default icon, depending on whether an icon was added.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Pulse.Scene;

namespace Solrivex.Features.OpenGamesItem
{
    public class OpenGamesCustomItemParameterHelper : ICustomItemParameterHelper
    {
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IGameIconProvider _gameIconProvider;

        public OpenGamesCustomItemParameterHelper(ILobbyArenaHolder lobbyArenaHolder, 
                                                  IGameIconProvider gameIconProvider)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
            _gameIconProvider = gameIconProvider;
        }
        
        public string ItemType => OpenGamesItemConstants.PurchaseType;

        public void SetupParameters(string itemType, Node view, List<MapEntryStringValueDTO> parameters)
        {
            // Takes the first parameter with the machine id key; a missing entry yields null, and
            // then the list and view are left unchanged.
            string machineId = parameters.FirstOrDefault(p => p.Key == OpenGamesItemConstants.MachineIdParam)?.Value;
            
            if(machineId != null)
            {
                var machine = _lobbyArenaHolder.GetMachineById(machineId);
                if(machine != null)
                {
                    // The caller's list is modified in place, so the caller sees the added entry
                    // after the method returns.
                    parameters.Add(new MapEntryStringValueDTO {
                        Key = "slot_name",
                        Value = machine.Title
                    });
                    
                    var iconStates = view.FindById("iconStates");
                    var machineIconHolder = view.FindById("MachineIconHolder");
                    bool isSetted = machineIconHolder != null && TrySetMachineIcon(machineIconHolder, machineId);
                    
                    iconStates?.SendEvent(isSetted ? "custom_icon" : "default_icon");
                }
            }
        }
        
        private bool TrySetMachineIcon(Node machineIconHolder, string machineId)
        {
            var machine = _lobbyArenaHolder?.GetMachineById(machineId);
            var iconNode = machine != null ? _gameIconProvider.TryGetIconNodeBySize(machine, "1x1", true) : null;
                    
            if(iconNode != null)
            {
                machineIconHolder.AddChild(iconNode);
                return true;
            }
            return false;
        }
    }
}
