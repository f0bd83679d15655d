/*
 * Looks up refresh target configuration by target name or by refresh hint.
 */
using System.Collections.Generic;

namespace Solrivex.Features.Common.Services
{
	public interface IDataRefresherConfig
	{
		RefreshTargetConfig GetTargetConfig(string target);
		List<RefreshTargetConfig> GetTargetsByHint(RefreshHint hint);
	}
}
