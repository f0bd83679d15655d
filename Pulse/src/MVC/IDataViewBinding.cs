/*
 * Binding that creates, fills, caches and sizes scroll-item contexts for each data index; the
 * DataRole constants are distinct powers of two: 1, 2 and 4.
 */
using System;
using Pulse.Scene;

namespace Pulse.MVC;

public static class DataRole
{
	public const int DataType = 1;

	public const int Order = 2;

	public const int UserRole = 4;
}

public interface IDataViewBinding : IDisposable
{
	public event Action<IScrollItem, Size> ItemSizeChanged;

	ScrollItemContext CreateItemContext(Index index, object data);

	bool SetData(Index index, IScrollItem so, object data, int role = 0);

	void CacheItemContext(ScrollItemContext so);

	Size SizeHint(Index index, Type dataType);

	void Deinitialize();
}
