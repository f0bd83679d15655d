/*
 * A provider with no saved data: the operation name is empty, the machine id is null, both
 * fast-forward calls do nothing, and both lookups return null.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Dev
{
    public class EmptyProviderOfSavedRequestsResponses : IProviderOfSavedRequestsResponses
    {
        public string CurrentOperation
        {
            get { return string.Empty; }
        }

        public void FastForwardWithSkipsToTheNextOperation()
        {
        }

        public void FastForwardToTheLastOperationType(string operationType)
        {
        }

        public string LastMachineId
        {
            get { return null; }
        }

        /// <summary>
        /// Returns a null reference, not a Task whose result is null, so callers must check it
        /// before awaiting.
        /// </summary>
        public Task<List<ISavedData>> GetResponsesAndRequests(string apiServiceName) { return null; }
        public Machine GetLastMachineDesc(string machineId) { return null; }
    }
}
