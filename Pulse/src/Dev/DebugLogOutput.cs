/*
 * Writes each formatted log line through Debug.WriteLine, whose calls are compiled out of builds
 * without the DEBUG symbol.
 */
using System.Diagnostics;

namespace Pulse.Dev
{
	public class DebugLogOutput : ILogOuput
	{
		public void WriteLine(string format, params object[] args)
		{
			Debug.WriteLine(format, args);
		}
	}
}
