/*
 * Exposes the time of the last refresh and a way to reset data.
 */
using System;

namespace Solrivex.Common.Services
{
	public interface IRefreshSupport
	{
		DateTime LastRefresh { get; }

		void ResetData();
	}
}
