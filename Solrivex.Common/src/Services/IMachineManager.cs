/*
 * Gives access to a machine's content manager and the list of precompiled game names. It also
 * removes machines, with a check for whether removal is allowed and whether a machine is
 * precompiled.
 */
using Solrivex.Network.Api.Game.Dto;
using Pulse.Content;
using System.Collections.Generic;

namespace Solrivex.Common.Services
{
    public interface IMachineManager
    {
        List<string> PrecompiledGames { get; }

        IHierarchicContentManager GetGameContent(Machine machineInfo);

        bool CanRemove(Machine machineInfo);

        void Remove(Machine machineInfo);

        bool IsPrecompiled(Machine machineInfo);
    }
}
