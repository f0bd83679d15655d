/*
 * Replays recorded network traffic. For each API service it loads an ordered list of saved
 * requests, responses and operation marks, either from the test suite runner when a test slot id
 * is set or from a JSON bundle downloaded from the command-line path. GetResponsesAndRequests
 * triggers that load lazily and hands out copies of one service's list. The fast-forward methods
 * walk a separate operations order and cut every service's list so it starts at a chosen
 * operation's mark. LastMachineId and GetLastMachineDesc look back through the loaded data for the
 * newest machine start and game config.
 */
using Solrivex.Common.Dev;
using Solrivex.Dev.TestSuite;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Game.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Solrivex.Dev.RequestSaver
{
    public class ProviderOfSavedRequestsResponses : IProviderOfSavedRequestsResponses
    {
        /// <summary>
        /// Recorded operations in order as (type, serial number) pairs; the head entry is the
        /// current operation. Set only by Deserialize.
        /// </summary>
        private List<Tuple<string, uint>> _operationsOrder;
        /// <summary>
        /// Saved items per service name, in recorded order; null until the first
        /// GetResponsesAndRequests call, then trimmed from the front by the fast-forward methods.
        /// </summary>
        private Dictionary<string, List<ISavedData>> _serviceSavedDataDict;

        private readonly ICommandLineArgs _commandLineArgs;
        private readonly ITestSuiteRunner _testSuiteRunner;

        public ProviderOfSavedRequestsResponses(ICommandLineArgs commandLineArgs, ITestSuiteRunner testSuiteRunner)
        {
            _commandLineArgs = commandLineArgs;
            _testSuiteRunner = testSuiteRunner;
        }

        /// <summary>
        /// First throws when the order is empty.
        /// </summary>
        public string CurrentOperation { get { return _operationsOrder.First().Item1; } }

        /// <summary>
        /// Drops the current operation, then jumps to the last occurrence of the new head's type.
        /// Example: [A1, B1, C1, B2, D1] loses A1, the new head is B and its last index is 2. Each
        /// service is cut at the B1 mark, then at the C1 mark, and removing two entries leaves [B2,
        /// D1]. Needs at least two entries: with one, the order is empty after RemoveAt, lastIndex
        /// is -1 and RemoveRange throws.
        /// </summary>
        public void FastForwardWithSkipsToTheNextOperation()
        {
            _operationsOrder.RemoveAt(0);
            var lastIndex = _operationsOrder.FindLastIndex(serviceName => serviceName.Item1 == CurrentOperation);
            for (int i = 0; i < lastIndex; i++)
            {
                var serviceName = _operationsOrder[i].Item1;
                // Cuts run in order, so each mark is searched only in what earlier cuts left; a
                // mark that lay before an earlier cut is not found, and that service is left as it
                // was.
                FastForwardWithSkipsToTheNextOperation(serviceName, (int)_operationsOrder[i].Item2);
            }

            _operationsOrder.RemoveRange(0, lastIndex);
        }

        /// <summary>
        /// Skips every saved operation before the last one of the given type, so it becomes the
        /// current one; each service's saved data then starts at that operation's mark.
        /// </summary>
        public void FastForwardToTheLastOperationType(string operationType)
        {
            var lastIndex = _operationsOrder.FindLastIndex(operation => operation.Item1 == operationType);
            // An unknown type leaves both the order and the saved data unchanged.
            if (lastIndex < 0)
                return;
            var last = _operationsOrder[lastIndex];
            FastForwardWithSkipsToTheNextOperation(last.Item1, (int)last.Item2);
            // Only the entries before the found one go, so it becomes the head and
            // CurrentOperation returns the given type.
            _operationsOrder.RemoveRange(0, lastIndex);
        }

        /// <summary>
        /// Newest-first scan of the "slots" list for the latest StartMachineRequest; null if there
        /// is none. The dictionary indexer throws if no "slots" service was loaded.
        /// </summary>
        public string LastMachineId {
            get {
                var requestResponseList = _serviceSavedDataDict["slots"];
                for (var i = requestResponseList.Count - 1; i > -1; i--)
                {
                    var tempCastedReqRes = requestResponseList[i];
                    if (tempCastedReqRes is IRequestResponsePair)
                    {
                        var requestResponse = (IRequestResponsePair)tempCastedReqRes;
                        if (requestResponse.Request is Solrivex.Network.Api.Slots.Dto.StartMachineRequest)
                        {
                            return ((Solrivex.Network.Api.Slots.Dto.StartMachineRequest)requestResponse.Request).MachineId;
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Same newest-first scan over "game", returning the most recent GameConfigDTO response.
        /// </summary>
        private GameConfigDTO GetGameConfig()
        {
            var requestResponseList = _serviceSavedDataDict["game"];
            for (var i = requestResponseList.Count - 1; i > -1; i--)
            {
                var tempCastedReqRes = requestResponseList[i];
                if (tempCastedReqRes is IRequestResponsePair)
                {
                    var requestResponse = (IRequestResponsePair)tempCastedReqRes;
                    if (requestResponse.Response is GameConfigDTO)
                    {
                        return (GameConfigDTO)requestResponse.Response;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first game with that id in room order from the newest config; null when no
        /// config was saved or no game matches.
        /// </summary>
        public Machine GetLastMachineDesc(string machineId)
        {
            var gameConfig = GetGameConfig();
            if (gameConfig == null)
            {
                return null;
            } else
            {
                foreach (var room in gameConfig.Rooms)
                {
                    foreach (var machine in room.Games)
                    {
                        if (machine.Id == machineId)
                        {
                            return machine;
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// In each service, finds the first mark with this type and serial number and removes
        /// everything before it, so the mark becomes element 0; services without that mark are left
        /// untouched.
        /// </summary>
        private void FastForwardWithSkipsToTheNextOperation(string operationName, int operationIndex)
        {
            foreach (var requestPair in _serviceSavedDataDict)
            {
                var responseProvider = requestPair.Value;
                var responseIndex = responseProvider.FindIndex(
                    savedData =>
                    {
                        if (savedData is IOperationMark)
                        {
                            var operationMark = (OperationMark)savedData;
                            return operationMark.OperationType == operationName &&
                                   operationMark.OperationSerialNumber == operationIndex;
                        }

                        return false;
                    });
                if (responseIndex == -1) continue;
                responseProvider.RemoveRange(0, responseIndex);
            }
        }

        /// <summary>
        /// Loads once, then returns a copy so callers can consume the list without changing the
        /// stored one; an unknown service yields a new empty list.
        /// </summary>
        public async Task<List<ISavedData>> GetResponsesAndRequests(string apiServiceName)
        {
            if (!String.IsNullOrEmpty(_testSuiteRunner.GetTestSlotId()) && _serviceSavedDataDict == null)
            {
                _serviceSavedDataDict = _testSuiteRunner.GetRequestResponseData().ToDictionary(p => p.Key, p => p.Value.Select(r => (ISavedData)r).ToList());
            }

            if (_serviceSavedDataDict == null)
            {
                await LoadFromHockeyApp();
            }

            List<ISavedData> responseProvider;
            if (!_serviceSavedDataDict.TryGetValue(apiServiceName, out responseProvider))
            {
                return new List<ISavedData>();
            }

            return new List<ISavedData>(responseProvider);
        }

        private async Task LoadFromHockeyApp()
        {
            using (var client = new HttpClient())
            {
                var response = await client.GetStringAsync(_commandLineArgs.PathToSavedResponses);
                Deserialize(response);
            }
        }

        private void Deserialize(string data)
        {
            // The bundle is a JSON two-tuple: Item1 is the operations order, and Item2 maps each
            // service name to (type name, Base64 payload) pairs.
            var briedgeResult = JsonConvert.DeserializeObject<Tuple<List<Tuple<string, uint>>, Dictionary<string, List<Tuple<string, string>>>>>(data);

            _operationsOrder = briedgeResult.Item1;
            _serviceSavedDataDict = DeserializeRequestsResponses(briedgeResult.Item2);
        }

        private Dictionary<string, List<ISavedData>> DeserializeRequestsResponses(Dictionary<string, List<Tuple<string, string>>> briedgeResult)
        {
            var serviceSavedDataDict = new Dictionary<string, List<ISavedData>>();

            foreach (var serviceResponsesRequests in briedgeResult)
            {
                var serviceName = serviceResponsesRequests.Key;
                var requestsResponses = serviceResponsesRequests.Value;
                var savedData = new List<ISavedData>();
                serviceSavedDataDict.Add(serviceName, savedData);
                foreach (var requestResponse in requestsResponses)
                {
                    Func<string, ISavedData> deserializeFunc = ResponseRequestPair.Deserialize;
                    // Entries tagged with OperationMark's assembly-qualified name become marks;
                    // every other entry is read as a request/response pair. List order is kept,
                    // and the fast-forward searches rely on it.
                    if (requestResponse.Item1 == typeof(OperationMark).AssemblyQualifiedName)
                    {
                        deserializeFunc = OperationMark.Deserialize;
                    }

                    // A malformed Base64 payload makes Convert.FromBase64String throw
                    // FormatException, which aborts the whole load.
                    var requestRes = deserializeFunc(DecodeFromBase64(requestResponse.Item2));
                    savedData.Add(requestRes);
                }
            }

            return serviceSavedDataDict;
        }

        private string DecodeFromBase64(string encodedData)
        {
            var encodedDataAsBytes = Convert.FromBase64String(encodedData);
            return Encoding.UTF8.GetString(encodedDataAsBytes, 0, encodedDataAsBytes.Length);
        }
    }
}
