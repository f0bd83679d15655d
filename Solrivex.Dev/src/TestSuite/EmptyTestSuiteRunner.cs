/*
 * Do-nothing test suite runner: Initialize completes at once, and the touch, back-key and
 * response-data queries return null, so callers must handle null; the slot id is an empty string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Dev.TestSuite.Logs;
using Solrivex.Network.Api;
using Pulse.Events;

namespace Solrivex.Dev.TestSuite
{
	public class EmptyTestSuiteRunner : ITestSuiteRunner
	{
		public EmptyTestSuiteRunner()
		{
		}

		public Task Initialize()
		{
			return Task.FromResult(VoidType.Value);
		}

		public List<AbstractTouchEvent> GetNextTouches()
		{
			return null;
		}

		public List<TestBackKeyHandleEntry> GetBackKeyHandles()
		{
			return null;
		}
		public void OnLogReceived(TestLogEntry logEntry)
		{
		}

		public string GetTestSlotId()
		{
			return string.Empty;
		}

		public Dictionary<string, List<IRequestResponsePair>> GetRequestResponseData()
		{
			return null;
		}
	}
}
