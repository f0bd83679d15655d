/*
 * Do-nothing test suite service: it reports no active session and ignores every recording call and
 * added item. GetCompletedItems returns a new empty list on each call rather than null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api;
using Pulse.Events;

namespace Solrivex.Dev.TestSuite
{
	public class EmptyTestSuiteService : ITestSuiteService
	{
		public EmptyTestSuiteService()
		{
		}

		public bool HasActiveSession()
		{
			return false;
		}

		public void StartTestSuiteRecording(string slotId)
		{
		}

		public void StartMachineResponseRecording(string slotId)
		{
		}

		public void StopMachineResponseRecording()
		{
		}

		public void StopTestSuiteRecording()
		{
		}

		public void ClearRecordedData()
		{
		}

		public void AddTouch(AbstractTouchEvent touchEvent)
		{
		}

		public void AddHandleBackKey()
		{
		}

		public void AddLog(string log)
		{
		}

		public void AddResponseRequestPair(string serviceName, IRequestResponsePair responseRequestPair)
		{
		}

		public List<TestSuiteItem> GetCompletedItems()
		{
			return new List<TestSuiteItem>();
		}
	}
}
