/*
 * Routes trace messages to one swappable output. Nothing is written until SetDefaultOutput
 * supplies one, and calls compile away unless TRACE is defined.
 */
using System.Diagnostics;

namespace Pulse.Dev
{
	public static class Log
	{
		private static ILogOuput _defaultOutput;

		[Conditional("TRACE")]
		public static void SetDefaultOutput(ILogOuput output)
		{
			_defaultOutput = output;
		}

		[Conditional("TRACE")]
		public static void WriteLine(string format, params object[] args)
		{
			if (_defaultOutput != null)
			{
				_defaultOutput.WriteLine(format, args);
			}
		}
	}
}
