using System;
using MetroLog;

namespace Solrivex.Common.View
{
	/// <summary>
	/// Used by view bases when a node they need is missing from the scene.
	/// </summary>
	public static class ViewVerifierHelper
	{
		/// <summary>
		/// Writes the message to the view's log as an error, then throws the exception.
		/// </summary>
		public static void ThrowAndLog(Exception exception, ILogger log, string message)
		{
			log?.Error(message, exception);
			throw exception;
		}
	}
}
