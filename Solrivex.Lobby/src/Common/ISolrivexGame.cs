/*
 * Game-level contract that adds a settable view context manager to IContextHolder.
 */
using Solrivex.Common.View;
using Solrivex.Features.Common;
namespace Solrivex.Lobby.Common
{
	public interface ISolrivexGame : IContextHolder
	{
		IViewContextManager ViewContextManager { get; set; }
	}
}
