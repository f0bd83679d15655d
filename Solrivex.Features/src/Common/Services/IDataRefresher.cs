using System.Collections.Generic;
using System.Threading;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Common.Services
{
	/// <summary>
	/// Refreshes data saved in data accessors.
	/// </summary>
	public interface IDataRefresher
	{
		/// <summary>
		/// Refreshes data by target name used in <see cref="DataRefresher" /> documentation.
		/// </summary>
		System.Threading.Tasks.Task RefreshByTarget(IOperationContext context, string target, CancellationToken token);

		/// <summary>
		/// Refreshes data by target name used in <see cref="DataRefresher" /> documentation.
		/// </summary>
		System.Threading.Tasks.Task RefreshByTargets(IOperationContext context, IEnumerable<string> target, CancellationToken token = default);

		/// <summary>
		/// Refreshes all data suitable to the hint.
		/// </summary>
		System.Threading.Tasks.Task RefreshByHint(IOperationContext context, RefreshHint hint, CancellationToken token);
	}
}
