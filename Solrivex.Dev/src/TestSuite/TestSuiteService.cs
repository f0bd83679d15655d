/*
 * Tracks at most one active recording and a list of finished ones. A start call creates a new item
 * with the device's current screen size, and it is ignored while a session is active. A stop call
 * moves the active item to the completed list. Touches, back-key presses, logs and
 * request/response pairs are forwarded to the active item and dropped when no session is active.
 */
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Dev.TestSuite.Logs;
using Solrivex.Dev.TestSuite.Touches;
using Solrivex.Network.Api;
using Pulse.Events;

namespace Solrivex.Dev.TestSuite
{
    public class TestSuiteService : ITestSuiteService
    {
        private TestSuiteItem _currentTestSuiteItem = null;

        private readonly List<TestSuiteItem> _completedTestSuitItems = new List<TestSuiteItem>();
        private readonly IDisplayConfigurationGame _displayConfiguration;

        public TestSuiteService(IDisplayConfigurationGame displayConfiguration)
        {
            _displayConfiguration = displayConfiguration;
        }

        public bool HasActiveSession()
        {
            return _currentTestSuiteItem != null;
        }

        public void StartTestSuiteRecording(string slotId)
        {
            if (HasActiveSession())
            {
                return;
            }

            // The screen size captured here is what the runner later checks against the replay
            // device.
            _currentTestSuiteItem = new TestSuiteItem() { ScreenSizeInPixels = _displayConfiguration.DisplayConfiguration.ScreenSizeInPixels, SlotId = slotId };
        }

        public void StartMachineResponseRecording(string slotId)
        {
            if (HasActiveSession())
            {
                return;
            }

            // In slots-only mode, the item keeps only "slots" pairs and serializes as a list of
            // responses.
            _currentTestSuiteItem = new TestSuiteItem() { ScreenSizeInPixels = _displayConfiguration.DisplayConfiguration.ScreenSizeInPixels, SlotId = slotId, RecordSlotsResponsesOnly = true};
        }

        public void StopMachineResponseRecording()
        {
            if (!HasActiveSession())
            {
                return;
            }

            // Both stop methods behave the same, whichever start method opened the session.
            _completedTestSuitItems.Add(_currentTestSuiteItem);
            _currentTestSuiteItem = null;
        }

        public void StopTestSuiteRecording()
        {
            if (!HasActiveSession())
            {
                return;
            }

            _completedTestSuitItems.Add(_currentTestSuiteItem);
            _currentTestSuiteItem = null;
        }

        /// <summary>
        /// Also discards the active session, without moving it to the completed list.
        /// </summary>
        public void ClearRecordedData()
        {
            _currentTestSuiteItem = null;
            _completedTestSuitItems.Clear();
        }

        public void AddTouch(AbstractTouchEvent touchEvent)
        {
            if (HasActiveSession())
            {
                _currentTestSuiteItem.AddTouch(touchEvent);
            }
        }

        public void AddHandleBackKey()
        {
            if (HasActiveSession())
            {
                _currentTestSuiteItem.AddHandleBackKey();
            }
        }

        public void AddLog(string log)
        {
            if (HasActiveSession())
            {
                _currentTestSuiteItem.AddLog(log);
            }
        }

        public void AddResponseRequestPair(string serviceName, IRequestResponsePair responseRequestPair)
        {
            if (HasActiveSession())
            {
                _currentTestSuiteItem.AddResponseRequestPair(serviceName, responseRequestPair);
            }
        }

        public List<TestSuiteItem> GetCompletedItems()
        {
            // Returns the live list, so a later ClearRecordedData empties it for anyone holding
            // this reference.
            return _completedTestSuitItems;
        }
    }
}
