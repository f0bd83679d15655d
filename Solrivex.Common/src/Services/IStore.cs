/*
 * Opens store pages and rate-us prompts and checks login asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
	public interface IStore
	{
		void OpenApp(IDictionary<string, string> pars);

		void OpenRateUs();

		void OpenMe();

		Task<bool> IsLoggedIn(bool forceCheck);

		void OpenAdvancedRateUs();
	}
}
