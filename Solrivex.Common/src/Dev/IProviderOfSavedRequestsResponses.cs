/*
 * Serves saved requests and responses: it exposes the current operation, skips ahead to the next
 * one or to the last of a type, gives the last machine and its description, and loads data per API
 * service.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Dev
{
    public interface IProviderOfSavedRequestsResponses
    {
        string CurrentOperation { get; }
        void FastForwardWithSkipsToTheNextOperation();
        void FastForwardToTheLastOperationType(string operationType);
        string LastMachineId { get; }
        Machine GetLastMachineDesc(string machineId);
        Task<List<ISavedData>> GetResponsesAndRequests(string apiServiceName);
    }
}
