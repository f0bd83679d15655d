/*
 * Disposable event buffer: appends formatted events, flushes a given size into a stream and
 * reports its length.
 */
using System;
using System.IO;

namespace Solrivex.Common
{
	public interface IEventsStorage : IDisposable
	{
		void Write(string formatedEvent);
		void FlushTo(Stream destStream, int size);
		long Length { get; }
	}
}
