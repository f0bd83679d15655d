/*
 * Records analytics events for tests by writing them into a TestEventsStorage and uploading stored
 * files through the event sender. TrackEvent builds the event model, formats it, writes it, and
 * then decides from the related file whether to call FlushAll. FlushAll goes through every storage
 * key, uploads each file's contents, and clears a file only when its upload succeeded. All
 * instances share one static lock, which guards the storage flush and clear calls.
 */
namespace SlotTestEngine.dwh
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Solrivex.Common;
    using Solrivex.Common.Analytics.ClientEventsTracking;
    using Solrivex.Common.FileSystem;

    public class TestClientEventsTracker : ClientEventsTracker
    {
        /// <summary>
        /// Static, so all tracker instances share this lock when they touch storage.
        /// </summary>
        private static readonly object Locker = new object();

        public TestClientEventsTracker(IClientEventModelFactory eventModelFactory, 
            IClientEventFormatter eventFormatter, 
            ClientEventsSender eventSender,
            IEventsStorage eventsStorage, 
            IClientEventsTrackerSettings initialSettings,
            ISilentCrashService silentCrashService) 
            : base(eventModelFactory, eventFormatter, eventSender, eventsStorage, initialSettings, silentCrashService)
        {
            // Replaces the base class's flush size with 1024 for this tracker.
            _flushSize = 1024;
        }


        /// <summary>
        /// Any exception thrown here is caught and discarded, so a bad event never reaches the
        /// caller.
        /// </summary>
        public override async void TrackEvent(IClientEvent clientEvent)
        {
            try
            {
                // Events that arrive after disposal are dropped before any model is built.
                if (IsDisposed)
                {
                    return;
                }

                var eventModel = await _eventModelFactory.CreateEventModel();


                // polymorf behaviour: the client can define own data set for concreate event
                clientEvent.FillEventModel(ref eventModel);
                var eventModel1 = new EventModelWrapper(eventModel);
                // Events derived from SlotOnlyBaseClientEvent can also fill in the wrapper, for
                // example to set TableName.
                var slotOnlyEvent = clientEvent as SlotOnlyBaseClientEvent;
                if (slotOnlyEvent != null)
                {
                    slotOnlyEvent.FillEventModelWrapper(eventModel1);
                }

                var formatedEvent = _eventFormatter.FormatEvent(eventModel1);

                (_eventsStorage as TestEventsStorage).Write(formatedEvent, eventModel1);


                if (eventModel1.TableName != null)
                {
                    // The file checked for flushing lives under the "$Dev" folder and is named
                    // after the event's table.
                    string path = Path.Combine("$Dev", eventModel1.TableName);

                    IFile file = (_eventsStorage as TestEventsStorage).FileSystem.GetFile(path);



                    // A flush starts when the size check passes and the connection is known, or
                    // for any file whose name contains "session" or "installation", or for a
                    // "purchase" file that is non-empty and has a known connection. For example, a
                    // purchase file of size 0 does not trigger a flush.
                    if ((NeedFlushBySize(file.Size)
                        && !eventModel.ConnectionType.Equals("Unknown"))
                            || (file.Name.Contains("session")
                            || file.Name.Contains("installation")
                            || (file.Name.Contains("purchase")
                            && file.Size > 0
                            && !eventModel.ConnectionType.Equals("Unknown"))))
                    {
                        // The returned task is not awaited, so TrackEvent finishes without waiting
                        // for the upload.
                        FlushAll();
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        protected async Task FlushAll()
        {
            var storage = _eventsStorage as TestEventsStorage;
            // Loops over a copy of the keys, so entries cleared inside the loop do not disturb the
            // loop.
            var files = new List<string>(storage.Keys);

            foreach (var nextFile in files)
            {
                Stream stream = null;
                bool requiredCleanup = true;
                long length = 0;

                try
                {
                    length = storage.LengthByKey(nextFile);

                    // The flush from storage runs under the shared lock, the same lock that guards
                    // the clears below.
                    lock (Locker)
                    {
                        stream = new MemoryStream((int)length);
                        stream = storage.FlushTo(stream, nextFile);
                    }

                    // An empty file is skipped, but the finally block still runs and clears the
                    // file and marks it as processed.
                    if (length <= 0)
                    {
                        continue;
                    }

                    // Moves the stream back to its start so the upload reads the whole flushed
                    // content.
                    stream.Seek(0, SeekOrigin.Begin);

                    await _eventSender.UploadEvents(stream).ConfigureAwait(false);

                    Log.Info("Sending {0} kB user events", length / 1024f);

                }
                catch (EventsSendException e)
                {
                    // On a failed send the file is not cleared, so its data stays in storage.
                    requiredCleanup = false;
                    Log.Error("Error during sending user events", e);
                    _silentCrashService.TrackException(e);
                }
                catch (Exception e)
                {
                    requiredCleanup = false;
                    Solrivex.Common.Analytics.ClientEventsTracking.ClientEventsTracker.Log.Error("Error during sending user events", e);
                    _silentCrashService.TrackException(e);
                }
                finally
                {
                    stream?.Dispose();
                    if (requiredCleanup)
                    {
                        lock (Locker)
                        {
                            storage.ClearProcessedFile(nextFile);
                        }
                    }
                    // Runs whether the upload worked or failed, so every key is marked as
                    // processed.
                    storage.FileProcessed(nextFile);
                }
            }

            // After all keys are handled, the processed-file records are cleared under the lock.
            lock (Locker)
            {
                storage.ClearProcessedFiles();
            }
        }

    }
}
