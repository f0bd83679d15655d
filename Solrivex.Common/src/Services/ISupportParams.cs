/*
 * Asynchronously supplies support parameters as a string-to-string dictionary.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;

using System.Collections.Generic;

namespace Solrivex.Common.Services
{
	public interface ISupportParams
	{
		Task<IDictionary<string, string>> GetParams();
	}
}
