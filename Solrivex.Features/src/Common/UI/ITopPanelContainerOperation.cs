/*
 * An operation that reports whether its top panel container is Lobby or Game.
 */
using Solrivex.Common.Operations;

namespace Solrivex.Features.Common.UI
{
	public enum TopPanelContainerType
	{
		Lobby,
		Game,
	}

	public interface ITopPanelContainerOperation : IOperation
	{
		TopPanelContainerType ContainerType { get; }
	}
}
