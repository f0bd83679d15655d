using System;

namespace Solrivex.Common.Settings
{
	/// <summary>
	/// Batch of changes to one section; Dispose writes them all at once.
	/// </summary>
	public interface ISectionEditor : IKeyValueStore, IDisposable
	{
	}
}
