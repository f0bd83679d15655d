/*
 * Declares a runner that initializes asynchronously, supplies touches, back-key handles, a slot id
 * and per-service request-response data, and accepts log entries.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Dev.TestSuite.Logs;
using Solrivex.Network.Api;
using Pulse.Events;

namespace Solrivex.Dev.TestSuite
{
	public interface ITestSuiteRunner
	{
		Task Initialize();
		List<AbstractTouchEvent> GetNextTouches();
		List<TestBackKeyHandleEntry> GetBackKeyHandles();
		void OnLogReceived(TestLogEntry logEntry);
		string GetTestSlotId();

		Dictionary<string, List<IRequestResponsePair>> GetRequestResponseData();
	}
}
