/*
 * Declares a test-session recorder: start and stop calls for suite and machine-response recording
 * by slot id, appenders for touches, logs, request-response pairs and back-key presses, plus
 * clearing and reading completed items.
 */
using System.Collections.Generic;
using Solrivex.Network.Api;
using Pulse.Events;

namespace Solrivex.Dev.TestSuite
{
	public interface ITestSuiteService
	{
		bool HasActiveSession();
		void StartTestSuiteRecording(string slotId);
		void StartMachineResponseRecording(string slotId);
		void StopMachineResponseRecording();
		void StopTestSuiteRecording();
		void ClearRecordedData();
		void AddTouch(AbstractTouchEvent touchEvent);
		void AddLog(string log);
		void AddResponseRequestPair(string serviceName, IRequestResponsePair responseRequestPair);
		List<TestSuiteItem> GetCompletedItems();
		void AddHandleBackKey();
	}
}
