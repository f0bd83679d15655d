/*
 * Replays a recorded test suite against the running app and writes a pass or fail report.
 * Initialize downloads and deserializes the suite, then closes the app at once if the scaled
 * recorded screen size does not match the device. After that, every log line the app emits goes to
 * OnLogReceived, which checks it against the next recorded log. On a match it schedules the
 * touches and back-key presses recorded between that log and the next one, and the app polls
 * GetNextTouches and GetBackKeyHandles to pull those that are due. A mismatch, or matching the
 * last recorded log, writes the report file and closes the app.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Dev;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Dev.TestSuite.Logs;
using Solrivex.Dev.TestSuite.Touches;
using Solrivex.Network.Api;
using Pulse.Events;

namespace Solrivex.Dev.TestSuite
{
    public class TestSuitRunner : ITestSuiteRunner
    {
        private readonly ICommandLineArgs _commandLineArgs;
        private readonly ILocalFileSystem _localFileSystem;
        private readonly IFileSystemLock _fileSystemLock;
        private readonly ICloseApplicationService _closeApplicationService;
        private readonly IDisplayConfigurationGame _displayConfiguration;

        /// <summary>
        /// Error lines written to the report when the run fails; only the failure paths of
        /// Initialize and OnLogReceived add to it.
        /// </summary>
        private readonly List<string> _errors = new List<string>();
        /// <summary>
        /// Null when no suite path was given or loading failed; every public method then returns
        /// null or does nothing.
        /// </summary>
        private TestSuiteItem _currentTestItem = null;
        /// <summary>
        /// Index into the suite's Logs of the next log the app is expected to emit; it grows by one
        /// per matched log and never goes back.
        /// </summary>
        private int _currentLogIndex = 0;

        /// <summary>
        /// Pending touches, index-aligned with _nextTouchTimes, which holds the UTC time each
        /// becomes due; both lists must be added to and removed from together.
        /// </summary>
        private readonly List<TestTouchEntry> _nextTouches = new List<TestTouchEntry>();
        private readonly List<DateTime> _nextTouchTimes = new List<DateTime>();
        
        /// <summary>
        /// Pending back-key presses, kept index-aligned with _nextBackKeyHandleTimes in the same
        /// way as the touch pair above.
        /// </summary>
        private readonly List<TestBackKeyHandleEntry> _nextBackKeyHandles = new List<TestBackKeyHandleEntry>();
        private readonly List<DateTime> _nextBackKeyHandleTimes = new List<DateTime>();
        
        /// <summary>
        /// Entries already handed out by GetNextTouches and GetBackKeyHandles, appended in delivery
        /// order.
        /// </summary>
        private readonly List<TestTouchEntry> _appliedTouches = new List<TestTouchEntry>();
        private readonly List<TestBackKeyHandleEntry> _appliedBackKeyHandles = new List<TestBackKeyHandleEntry>();

        public TestSuitRunner(ICommandLineArgs commandLineArgs
            , ILocalFileSystem localFileSystem
            , IFileSystemLock fileSystemLock
            , ICloseApplicationService closeApplicationService
            , IDisplayConfigurationGame displayConfiguration
            )
        {
            _commandLineArgs = commandLineArgs;
            _localFileSystem = localFileSystem;
            _fileSystemLock = fileSystemLock;
            _closeApplicationService = closeApplicationService;
            _displayConfiguration = displayConfiguration;
        }

        /// <summary>
        /// Must run before the other methods, because until it completes the suite is null and
        /// nothing is replayed. When no suite is loaded, CheckScreenSize returns true, so the run
        /// keeps going instead of closing.
        /// </summary>
        public async Task Initialize()
        {
            _currentTestItem = await LoadTestSuiteConfig();
            if (!CheckScreenSize())
            {
                _errors.Add($"Can't run test for display resolution ({_currentTestItem.ScreenSizeInPixels.Height}; {_currentTestItem.ScreenSizeInPixels.Width})" +
                            $" on device with ({_displayConfiguration.DisplayConfiguration.ScreenSizeInPixels.Height}; {_displayConfiguration.DisplayConfiguration.ScreenSizeInPixels.Width})");
                // Any earlier report is deleted and rewritten under the file lock, so the file
                // holds only this run's errors.
                var file = _localFileSystem.GetFile(_commandLineArgs.TestOutputPath);
                using (_fileSystemLock.Lock(file))
                {
                    if (file.Exists)
                    {
                        file.Delete();
                    }

                    file.CreateEmpty();
                    file.WriteAllLines(_errors);
                }

                // The exit code is 0 for a failure as well; only the report contents tell pass
                // from fail.
                _closeApplicationService.CloseApplication(0, "Test run finished");
            }
        }

        public List<AbstractTouchEvent> GetNextTouches()
        {
            if (_currentTestItem == null)
            {
                return null;
            }

            var currentTime = DateTime.UtcNow;
            // An entry is due if its time is before now plus 50 ms, so entries can fire up to 50
            // ms early instead of waiting for the next poll. The indices come out in ascending
            // order.
            var dueIndices = Enumerable.Range(0, _nextTouchTimes.Count).Where(i => _nextTouchTimes[i] < currentTime + TimeSpan.FromMilliseconds(50)).ToList();
            // Entries are taken by position, so two entries with the same timestamp stay distinct.
            var touches = dueIndices.Select(i => _nextTouches[i]).ToList();
            var events = touches.Select(t => t.TouchEvent).ToList();
            // Removing from the highest index down keeps the lower collected indices valid;
            // removing in ascending order would shift later entries and remove the wrong ones.
            for (var i = dueIndices.Count - 1; i >= 0; i--)
            {
                _nextTouchTimes.RemoveAt(dueIndices[i]);
                _nextTouches.RemoveAt(dueIndices[i]);
            }

            _appliedTouches.AddRange(touches);
            // Returns an empty list, not null, when nothing is due.
            return events;
        }

        public List<TestBackKeyHandleEntry> GetBackKeyHandles()
        {
            if (_currentTestItem == null)
            {
                return null;
            }

            var currentTime = DateTime.UtcNow;
            // Uses the same due test and reverse-order removal as GetNextTouches, but returns the
            // entries themselves rather than an inner event.
            var dueIndices = Enumerable.Range(0, _nextBackKeyHandleTimes.Count).Where(i => _nextBackKeyHandleTimes[i] < currentTime + TimeSpan.FromMilliseconds(50)).ToList();
            var handles = dueIndices.Select(i => _nextBackKeyHandles[i]).ToList();
            for (var i = dueIndices.Count - 1; i >= 0; i--)
            {
                _nextBackKeyHandleTimes.RemoveAt(dueIndices[i]);
                _nextBackKeyHandles.RemoveAt(dueIndices[i]);
            }

            _appliedBackKeyHandles.AddRange(handles);
            return handles;
        }

        public void OnLogReceived(TestLogEntry logEntry)
        {
            if (_currentTestItem == null)
            {
                return;
            }
            
            // Past the end of Logs, expectedLog is null, so VerifyLog passes only if the actual
            // Log is also null.
            var expectedLog = _currentTestItem.Logs.Count > _currentLogIndex ? _currentTestItem.Logs[_currentLogIndex] : null;
            if (VerifyLog(logEntry, expectedLog))
            {
                if (expectedLog != null)
                {
                    
                    // Finds the first recorded log later than the matched one by time; logs are
                    // appended in time order, so this is normally the next log in the list.
                    var nearestLog = _currentTestItem.Logs.FirstOrDefault(l => l.Time > expectedLog.Time);
                    
                    // Takes touches recorded after the matched log, up to and including the next
                    // log's time. When there is no later log, nearestLog?.Time is null and the
                    // lifted <= is false, so nothing recorded after the last log is scheduled.
                    var touches = _currentTestItem.Touches.Where(t => t.Time > expectedLog.Time && t.Time <= nearestLog?.Time).ToList();
                    _nextTouches.AddRange(touches);
                    // Each delay is the recorded offset from the matched log, anchored to now. For
                    // example, a log recorded at 10.000 s and a touch at 10.300 s make the touch
                    // due 300 ms after this log arrives.
                    _nextTouchTimes.AddRange(touches.Select(t => DateTime.UtcNow + (t.Time - expectedLog.Time)));
                    
                    var backKeyHandles = _currentTestItem.BackKeyHandles.Where(h => h.Time > expectedLog.Time && h.Time <= nearestLog?.Time).ToList();
                    _nextBackKeyHandles.AddRange(backKeyHandles);
                    _nextBackKeyHandleTimes.AddRange(backKeyHandles.Select(t => DateTime.UtcNow + (t.Time - expectedLog.Time)));
                }
                
                // Advances only on a match, which also happens when expectedLog is null and the
                // actual Log is null too.
                _currentLogIndex++;
            }
            else
            {
                // The run is closed after the error, and the end check below is skipped.
                _errors.Add($"Unexpected log at position {_currentLogIndex}; expected: {expectedLog?.Log}; but was: {logEntry.Log}");
                
                var file = _localFileSystem.GetFile(_commandLineArgs.TestOutputPath);
                using (_fileSystemLock.Lock(file))
                {
                    if (file.Exists)
                    {
                        file.Delete();
                    }

                    file.CreateEmpty();
                    file.WriteAllLines(_errors);
                }
                
                _closeApplicationService.CloseApplication(0, "Test run finished");
                return;
            }

            // All recorded logs have been matched; the report is overwritten with the pass
            // message.
            if (_currentLogIndex >= _currentTestItem.Logs.Count)
            {
                var file = _localFileSystem.GetFile(_commandLineArgs.TestOutputPath);
                using (_fileSystemLock.Lock(file))
                {
                    if (file.Exists)
                    {
                        file.Delete();
                    }
                    file.CreateEmpty();
                    // The pass report is a single line, the message supplied on the command line.
                    file.WriteAllLines(new List<string>(){_commandLineArgs.TestPassedMessage});
                }
                
                _closeApplicationService.CloseApplication(0, "Test run finished");
            }
        }

        public string GetTestSlotId()
        {
            // Null when no suite is loaded.
            return _currentTestItem?.SlotId;
        }

        public Dictionary<string, List<IRequestResponsePair>> GetRequestResponseData()
        {
            // Null when no suite is loaded; otherwise this is the suite's live dictionary, so a
            // caller's changes affect the loaded suite.
            return _currentTestItem?.GetRequestResponses();
        }

        private bool CheckScreenSize()
        {
            // A missing or unparsable scale factor falls back to 1, so the recorded size must then
            // match the device exactly.
            if (!float.TryParse(_commandLineArgs.ScaleFactor, out float scaleFactor))
            {
                scaleFactor = 1;
            }
            
            if (_currentTestItem == null)
                return true;
            // For example, a recording of 1080 by 1920 with scale 0.5 rounds to 540 by 960, and
            // both dimensions must equal the device size.
            var height = (int) Math.Round(_currentTestItem.ScreenSizeInPixels.Height * scaleFactor);
            var width = (int) Math.Round(_currentTestItem.ScreenSizeInPixels.Width * scaleFactor);
            return height == _displayConfiguration.DisplayConfiguration.ScreenSizeInPixels.Height
                && width == _displayConfiguration.DisplayConfiguration.ScreenSizeInPixels.Width;
        }

        private bool VerifyLog(TestLogEntry actualLog, TestLogEntry expectedLog)
        {
            // Compares only the log text, with ordinal string equality; the recorded time is
            // ignored.
            return actualLog.Log == expectedLog?.Log;
        }

        private async Task<TestSuiteItem> LoadTestSuiteConfig()
        {
            // The path is fetched with HttpClient, so it is treated as a URL rather than a local
            // file.
            if (string.IsNullOrEmpty(_commandLineArgs.TestSuitePath))
            {
                return null;
            }

            using (var client = new System.Net.Http.HttpClient())
            {
                // Any failure in the download or in deserializing is swallowed and yields null,
                // which leaves the runner inactive.
                try
                {
                    var response = await client.GetStringAsync(_commandLineArgs.TestSuitePath);
                    var testSuiteItem = DeserializeTestSuite(response);
                    return testSuiteItem;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        private TestSuiteItem DeserializeTestSuite(string data)
        {
            var testSuiteItem = TestSuiteItem.Deserialize(data);
            return testSuiteItem;
        }
    }
}
