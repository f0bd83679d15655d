/*
 * Keeps formatted client events in a "ClientEvents" file under "$Dev", appending each write at the
 * end and letting callers drain the newest bytes into another stream. If the file cannot be
 * opened, an in-memory stream with the configured capacity is used instead, so events last only
 * for the process. Every operation runs under a monitor lock on the inner stream with a 5-second
 * timeout. When the lock is not obtained the operation is silently skipped, and Length then
 * reports 0. After Dispose, writes and flushes do nothing and Length is 0.
 */
using System;
using System.IO;
using System.Threading;
using MetroLog;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Pulse;

namespace Solrivex.Common 
{
    public class EventsStorage : IEventsStorage
    {
        private const string FileName = "ClientEvents";

        private readonly Stream _innerStream;
        private readonly char _separator;

        private bool _isDisposed;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("EventsStorage");

        public EventsStorage(IClientEventsTrackerSettings settings, ILocalFileSystem fileSystem)
        {
            _innerStream = GetStream(fileSystem, settings.MaxContentSize);
            _separator = settings.Separator;
        }

        Stream GetStream(ILocalFileSystem fileSystem, int maxContentSize)
        {
            Stream stream;
            try
            {
                string fullFileName = Path.Combine("$Dev", FileName);
                var fileStorage = fileSystem.GetFile(fullFileName);
                stream = fileStorage.Open(OpenFileMode.OpenOrCreate, FileAccessMode.ReadWrite);
                // Starting at the end makes new events follow whatever the file already holds.
                stream.Seek(0, SeekOrigin.End);
            }
            catch (Exception e)
            {
                stream = new MemoryStream(maxContentSize);
            }
            return stream;
        }

        public void Write(string formatedEvent)
        {
            // InnerWrite hands this wrapper, not _innerStream, to a StreamWriter that it disposes
            // after each event; the inner stream must stay usable for later calls.
            Stream notOwnedStream = _innerStream.AsNotOwningStream();
            DoWithLockedInnerStream(() => InnerWrite(formatedEvent, notOwnedStream));
            
        }

        void InnerWrite(string formatedEvent, Stream notOwnedStream)
        {
            if (_isDisposed)
                return;
            // On a non-empty stream the position is moved back to just after the last separator
            // byte, so the new event overwrites any bytes after that separator.
            if (notOwnedStream.Position > 0)
                FindSeparator(notOwnedStream);
            using (var writer = new StreamWriter(notOwnedStream))
            {
                writer.Write(formatedEvent);
            }
        }

        void DoWithLockedInnerStream(Action action)
        {
            // On timeout the action is not run and no exception is raised, so callers cannot tell
            // a skipped operation from a completed one.
            if (Monitor.TryEnter(_innerStream, 5000))
            {
                try
                {
                    action();
                }
                finally
                {
                    Monitor.Exit(_innerStream);
                }
            }
        }

        private long FindSeparator(Stream stream)
        {
            stream.Position--;
            // Scans backwards one byte at a time: each ReadByte advances by 1, and the step back
            // of 2 lands on the previous byte. Example: with content "a;b" and ';' as separator,
            // the scan reads 'b', then ';', and stops at position 2. If no separator is found, the
            // scan stops at position 1.
            while (stream.ReadByte() != _separator && stream.Position > 1)
            {
                stream.Position -= 2;
            }
            return stream.Position;
        }

        public void FlushTo(Stream destStream, int size)
        {
            DoWithLockedInnerStream(() => InnerFlushTo(destStream, size));
        }

        void InnerFlushTo(Stream destStream, int size)
        {
            if (_isDisposed)
                return;
            // Takes the last size bytes. Example: with length 1000 and size 300, bytes 700–999 are
            // copied out and the stream is cut to 700. If size is at least the length, everything
            // is copied and the stream is emptied. The cut falls at a byte count, not at a
            // separator.
            long flushPosition = Math.Max(0, _innerStream.Length - size); 
            _innerStream.Position = flushPosition;
            _innerStream.CopyTo(destStream);
            _innerStream.SetLength(flushPosition);
            _innerStream.Flush();
        }

        public long Length
        {
            get
            {
                long res = 0;
                DoWithLockedInnerStream(() =>
                {
                    res = InnerGetLength();
                });
                // res stays 0 if the lock could not be taken within the timeout.
                return res;
            }
        }

        long InnerGetLength()
        {
            if (_isDisposed)
                return 0;
            return _innerStream.Length;
        }

        public void Dispose()
        {
            DoWithLockedInnerStream(() =>
            {
                // Setting the flag under the lock lets an operation already in progress finish
                // before the stream is closed, and stops any later one.
                _isDisposed = true;
                _innerStream.Dispose();
            });
        }
    }
}
