/*
 * Registers back and space handlers in separate calls, and is itself both kinds of handler.
 */
using Solrivex.Common.Services;

namespace Solrivex.Common.View
{
	public interface INavigationStack:IBackHandler, ISpaceHandler
    {
        void Register(IBackHandler handler);
        void Unregister(IBackHandler handler);

		/// <summary>
		/// Space handlers have their own register and unregister pair, apart from back handlers.
		/// </summary>
		void RegisterSpace(ISpaceHandler handler);
        void UnregisterSpace(ISpaceHandler handler);
    }
}
