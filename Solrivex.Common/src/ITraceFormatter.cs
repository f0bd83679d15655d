/*
 * Asynchronously formats an exception into a trace string.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Common
{
	public interface ITraceFormatter
	{
		Task<string> FormatTrace(Exception e);
	}
}
