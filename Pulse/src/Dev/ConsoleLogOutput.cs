/*
 * Writes each formatted log line to the standard console.
 */
using System;

namespace Pulse.Dev
{
	public class ConsoleLogOutput : ILogOuput
	{
		public void WriteLine(string format, params object[] args)
		{
			Console.WriteLine(format, args);
		}
	}
}
