/*
 * Reports exceptions, optionally with logs, either normally or through a forcing variant.
 */
using System;

namespace Solrivex.Common
{
	public interface ISilentCrashService
	{
		void TrackException(Exception e, bool includeLogs = false);
		void TrackExceptionForce(Exception e, bool includeLogs = false);
	}
}
