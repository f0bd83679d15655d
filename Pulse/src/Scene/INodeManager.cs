/*
 * Ordered node collection that draws, updates and takes events, with top and bottom reordering;
 * removal defaults to ComponentRemoveMode.Deinitialize, and the Added and Removed events report
 * changes.
 */
using System;
using Pulse.Events;

namespace Pulse.Scene;

public interface INodeManager : IDrawable, IUpdateable, IEventListener, IDisposable
{
	int Count { get; }

	Node this[int index] { get; }

	event Action<Node> Added;

	event Action<Node> Removed;

	void Add(Node s);

	void Add(Node s, NodeOption option);

	Node Remove(Node s, ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize);

	Node Top();

	Node RemoveTop(ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize);

	void RaiseToTop(Node s);

	void RaiseToBottom(Node s);

	bool Contains(Node s);
}
