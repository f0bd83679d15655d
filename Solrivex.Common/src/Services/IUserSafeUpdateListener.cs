/*
 * Answers a user change asynchronously with a boolean result.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
	public interface IUserSafeUpdateListener
    {
		Task<bool> AfterUserChanged();
	}
}
