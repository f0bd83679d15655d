/*
 * Holds one recorded session: slot id, screen size, timestamped touches, back-key presses and log
 * lines, and request/response pairs grouped by service name. The Add methods stamp each entry with
 * the current UTC time as it is recorded. Serialize writes the full session as a six-item
 * Newtonsoft tuple or, in slots-only mode, a dictionary of slots responses. Deserialize reads back
 * only the tuple form and rebuilds each list through the Set methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Dev.TestSuite.Logs;
using Solrivex.Dev.TestSuite.Touches;
using Solrivex.Network.Api;
using Newtonsoft.Json;
using Pulse;
using Pulse.Events;

namespace Solrivex.Dev.TestSuite
{
    public class TestSuiteItem : ISavedData
    {
        public string SlotId { get; set; }

        public Size ScreenSizeInPixels { get; set; }

        /// <summary>
        /// When true, only the "slots" service is recorded, and Serialize switches to the
        /// responses-only format.
        /// </summary>
        public bool RecordSlotsResponsesOnly { get; set; } = false;

        /// <summary>
        /// Keyed by service name; each list keeps its pairs in the order they were added.
        /// </summary>
        private Dictionary<string, List<IRequestResponsePair>> _requestResponseData = new Dictionary<string, List<IRequestResponsePair>>();

        public List<TestBackKeyHandleEntry> BackKeyHandles { get; } = new List<TestBackKeyHandleEntry>();

        public List<TestTouchEntry> Touches { get; } = new List<TestTouchEntry>();

        public List<TestLogEntry> Logs { get; } = new List<TestLogEntry>();

        public void AddResponseRequestPair(string serviceName, IRequestResponsePair requestResponsePair)
        {
            // In slots-only mode, pairs for any other service are dropped before a list is created
            // for them.
            if (RecordSlotsResponsesOnly && serviceName != "slots")
                return;

            if (!_requestResponseData.ContainsKey(serviceName))
            {
                _requestResponseData.Add(serviceName, new List<IRequestResponsePair>());
            }

            _requestResponseData[serviceName].Add(requestResponsePair);
        }

        public void AddTouch(AbstractTouchEvent touchEvent)
        {
            // Times are UTC at recording; the runner uses only comparisons and differences between
            // them, so their absolute values do not matter.
            Touches.Add(new TestTouchEntry { Time = DateTime.UtcNow, TouchEvent = touchEvent });
        }

        public void AddHandleBackKey()
        {
            BackKeyHandles.Add(new TestBackKeyHandleEntry { Time = DateTime.UtcNow});
        }

        public void AddLog(string log)
        {
            Logs.Add(new TestLogEntry { Time = DateTime.UtcNow, Log = log });
        }

        public string Serialize()
        {
            if (RecordSlotsResponsesOnly)
            {
                // Slots-only output has a different JSON shape, which Deserialize does not read.
                return JsonConvert.SerializeObject(SerializeMachineResponsesOnly(), Formatting.Indented);
            }
            
            var serializedRequestsResponses = SerializeRequestsResponses();
            var serializedTouches = SerializeTouches();
            var serializedBackKeyHandles = SerializeBackKeyHandles();
            var serializedLogs = SerializeLogs();
            // Newtonsoft writes the tuple as Item1 to Item6, and Deserialize relies on this exact
            // order, so the two must change together.
            return JsonConvert.SerializeObject(
                new Tuple<string, Size, Dictionary<string, List<Tuple<string, string>>>, List<string>, List<string>, List<string>>(SlotId, ScreenSizeInPixels, serializedRequestsResponses, serializedTouches, serializedBackKeyHandles, serializedLogs));
        }

        private List<string> SerializeTouches()
        {
            var result = new List<string>();
            foreach (var touch in Touches)
            {
                // Each entry serializes itself to a string, so touches are stored in the JSON as a
                // list of strings.
                result.Add(touch.Serialize());
            }

            return result;
        }

        private List<string> SerializeBackKeyHandles()
        {
            var result = new List<string>();
            foreach (var handle in BackKeyHandles)
            {
                result.Add(handle.Serialize());
            }

            return result;
        }

        private List<string> SerializeLogs()
        {
            var result = new List<string>();
            foreach (var log in Logs)
            {
                result.Add(log.Serialize());
            }

            return result;
        }

        public Dictionary<string, object> SerializeMachineResponsesOnly()
        {
            var result = new Dictionary<string, object>();
            // The flag is always present; "spins" is added only if some "slots" pairs were
            // recorded.
            result.Add("spinsInOneArray", true);
            
            foreach (var pair in _requestResponseData)
            {
                var serviceName = pair.Key;
                var requestResponsePairs = pair.Value;
                if (serviceName != "slots")
                {
                    continue;
                }

                var slotsAll = new List<object>();
                foreach (var requestResponsePair in requestResponsePairs)
                {
                    // Only the response side of each pair is kept, in recording order.
                    var response = requestResponsePair.Response;
                    slotsAll.Add(response);
                }

                // Dictionary keys are unique, so at most one "slots" entry exists, and this check
                // only guards the Add.
                if (!result.ContainsKey("spins"))
                result.Add("spins", slotsAll);
            }
            
            
            return result;
        }

        private Dictionary<string, List<Tuple<string, string>>> SerializeRequestsResponses()
        {
            var result = new Dictionary<string, List<Tuple<string, string>>>();
            foreach (var pair in _requestResponseData)
            {
                var serviceName = pair.Key;
                var requestResponsePairs = pair.Value;
                var serializedItem = new List<Tuple<string, string>>();
                result.Add(serviceName, serializedItem);
                foreach (var requestResponsePair in requestResponsePairs)
                {
                    // Item1 holds the pair's assembly-qualified type name, but
                    // DeserializeRequestsResponses reads only Item2.
                    serializedItem.Add(new Tuple<string, string>(requestResponsePair.GetType().AssemblyQualifiedName, requestResponsePair.Serialize()));
                }
            }

            return result;
        }

        public void SetRequestResponses(Dictionary<string, List<IRequestResponsePair>> requestResponseData)
        {
            // Clears the current dictionary, then keeps the caller's dictionary itself, so later
            // edits by the caller show up here.
            _requestResponseData.Clear();
            _requestResponseData = requestResponseData;
        }

        public void SetTouches(List<TestTouchEntry> touches)
        {
            // Copies into the existing list, because Touches has no setter.
            Touches.Clear();
            Touches.AddRange(touches);
        }

        public void SetBackKeyHandles(List<TestBackKeyHandleEntry> handles)
        {
            BackKeyHandles.Clear();
            BackKeyHandles.AddRange(handles);
        }

        public void SetLogs(List<TestLogEntry> logs)
        {
            Logs.Clear();
            Logs.AddRange(logs);
        }

        private Dictionary<string, List<IRequestResponsePair>> DeserializeRequestsResponses(Dictionary<string, List<Tuple<string, string>>> briedgeResult)
        {
            var result = new Dictionary<string, List<IRequestResponsePair>>();
            foreach (var pair in briedgeResult)
            {
                var serviceName = pair.Key;
                var requestResponsePairSerialized = pair.Value;
                var serializedItem = new List<IRequestResponsePair>();
                result.Add(serviceName, serializedItem);
                foreach (var requestResponseSerialized in requestResponsePairSerialized)
                {
                    // Every pair is rebuilt through RequestSaver.ResponseRequestPair.Deserialize,
                    // whatever type name Item1 holds.
                    var requestResponse = RequestSaver.ResponseRequestPair.Deserialize(requestResponseSerialized.Item2);
                    serializedItem.Add(requestResponse);
                }
            }

            return result;
        }

        public static TestSuiteItem Deserialize(string jsonString)
        {
            // Expects the six-item tuple that Serialize writes when RecordSlotsResponsesOnly is
            // false; exceptions from bad input reach the caller.
            var deserializeObject = JsonConvert.DeserializeObject<Tuple<string, Size, Dictionary<string, List<Tuple<string, string>>>, List<string>, List<string>, List<string>>>(jsonString);
            var device = new TestSuiteItem();
            device.SlotId = deserializeObject.Item1;
            device.ScreenSizeInPixels = deserializeObject.Item2;
            // DeserializeRequestsResponses is an instance method, so it is called on the new item
            // and its result is then assigned back to that item.
            device.SetRequestResponses(device.DeserializeRequestsResponses(deserializeObject.Item3));
            device.SetTouches(deserializeObject.Item4.Select(TestTouchEntry.Deserialize).ToList());
            device.SetBackKeyHandles(deserializeObject.Item5.Select(TestBackKeyHandleEntry.Deserialize).ToList());
            device.SetLogs(deserializeObject.Item6.Select(TestLogEntry.Deserialize).ToList());
            return device;
        }

        public Dictionary<string, List<IRequestResponsePair>> GetRequestResponses()
        {
            // Returns the live dictionary, which the runner hands out as it is.
            return _requestResponseData;
        }
    }
}
