/*
 * Exposes a callback's outcome as an awaitable task of the result type.
 */
using System.Threading.Tasks;

namespace Facebook.Android
{
	public interface IFacebookCallback<T>
	{
		Task<T> Result { get; }
	}
}
