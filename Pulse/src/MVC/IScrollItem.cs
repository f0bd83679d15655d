/*
 * Scroll list item with its view nodes and size; the generic variant is contravariant and takes
 * typed data.
 */
using System;
using System.Collections.Generic;
using Pulse.Scene;

namespace Pulse.MVC;

public interface IScrollItem : IDisposable
{
	IReadOnlyList<Node> Views { get; }

	Size ItemSize { get; }
}

public interface IScrollItem<in T> : IScrollItem, IDisposable
{
	void SetData(T data);
}
