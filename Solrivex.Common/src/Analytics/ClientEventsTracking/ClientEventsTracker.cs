/*
 * Collects client events, writes each one as a formatted record into event storage, and uploads
 * the stored data in batches. TrackEvent gets a model from the factory, lets the event overlay its
 * fields, formats the model and writes it. Events that require authorization but arrive before
 * there is a user id are held in memory and written at the next flush after authorization. A flush
 * runs on a periodic timer, when storage reaches the size threshold, or on request, and an
 * interlocked flag lets only one flush run at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Pulse;
using MetroLog;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public class ClientEventsTracker : IClientEventsTracker, IDisposable
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ClientEventsTracker));

		private readonly IClientEventModelFactory _eventModelFactory;
		private readonly IClientEventFormatter _eventFormatter;
		private readonly ClientEventsSender _eventSender;
		private readonly IEventsStorage _eventsStorage;
	    private readonly ISilentCrashService _silentCrashService;
		private readonly IAuthorizationHolder _authorizationHolder;
		private EventsFlushTimer _timer;
		private TimeSpan _flushPeriod;
		private int _flushSize;
		private readonly IClientEventsTrackerSettings _settings;
		/// <summary>
		/// 0 when idle and 1 while a flush runs. A Flush called during a running flush returns at
		/// once without waiting for it.
		/// </summary>
		private int _flushLock;
		private readonly List<IClientEvent> _delayedEvents = new List<IClientEvent>();
		/// <summary>
		/// Lets a flush skip taking the lock when nothing has been delayed.
		/// </summary>
		private bool _hasDelayed;

		public ClientEventsTracker(IClientEventModelFactory eventModelFactory, IClientEventFormatter eventFormatter,
			ClientEventsSender eventSender, IEventsStorage eventsStorage, IClientEventsTrackerSettings settings,
            ISilentCrashService silentCrashService, IAuthorizationHolder authorizationHolder)
		{
			_eventModelFactory = eventModelFactory;
			_eventFormatter = eventFormatter;
			_eventSender = eventSender;
			_eventsStorage = eventsStorage;
			_settings = settings;
		    _silentCrashService = silentCrashService;
			_authorizationHolder = authorizationHolder;
			OnSettingsUpdated();
			_settings.SettingsUpdated += OnSettingsUpdated;
		}

		/// <summary>
		/// While tracking is disabled, the previous period and size are kept and the timer keeps
		/// running, but TrackEvent drops new events.
		/// </summary>
		private void OnSettingsUpdated()
		{
			if (_settings.Enabled)
			{
				FlushPeriod = _settings.FlushPeriod;
				FlushSize = _settings.FlushSize;
			}
		}

		TimeSpan FlushPeriod
		{
			get { return _flushPeriod; }
			// Replaces the timer on every change. A zero or negative period leaves no timer, so
			// only size-triggered and explicit flushes happen. A 30 s period fires first after 30
			// s and then every 30 s.
			set
			{
				if (_flushPeriod == value) return;
				_flushPeriod = value;
				if (_timer != null)
				{
					_timer.Dispose();
					_timer = null;
				}
				if (_flushPeriod <= TimeSpan.Zero) return;

				if (_timer != null) Flush();

				_timer = new EventsFlushTimer(OnNeedFlush, null, _flushPeriod, _flushPeriod);
			}
		}
		int FlushSize
		{
			get { return _flushSize; }
			set
			{
				// Negative sizes are ignored. A size of 0 makes NeedFlushBySize true on every
				// call, so each tracked event triggers a flush.
				if (_flushSize == value || value < 0) return;
				_flushSize = value;
				// Flushes at once if storage already exceeds a newly lowered threshold. The task
				// is not awaited.
				if (NeedFlushBySize()) Flush();
			}
		}

        /// <summary>
        /// Disposed or disabled trackers drop the event entirely. Delayed events stay in memory,
        /// not in storage, until a flush finds the user authorized.
        /// </summary>
        public async void TrackEvent(IClientEvent clientEvent, bool ensureAuthorized = false, bool forceFlush = false)
		{
			if (IsDisposed) return;
			if (!_settings.Enabled) return;
			if (ensureAuthorized && !IsAuthorized)
			{
				DelayEvent(clientEvent);
				return;
			}
		    await WriteEventToStorage(clientEvent).ConfigureAwait(false);
			// Flush is not awaited, so TrackEvent completes once the event is written and the
			// upload continues in the background.
			if (forceFlush || NeedFlushBySize()) Flush();
		}

		/// <summary>
		/// Authorization here means only that the holder has a user id.
		/// </summary>
		public bool IsAuthorized => _authorizationHolder.UserId != null;

		/// <summary>
		/// A fresh model is built for each event, so fields an event sets never leak into the next
		/// one.
		/// </summary>
		private async Task WriteEventToStorage(IClientEvent clientEvent)
		{
			var model = await _eventModelFactory.CreateEventModel().ConfigureAwait(false);
			clientEvent.FillEventModel(ref model);
			var formatedEvent = _eventFormatter.FormatEvent(model);
            _eventsStorage.Write(formatedEvent);
		}

		private void DelayEvent(IClientEvent clientEvent)
		{
			lock (_delayedEvents)
			{
				_delayedEvents.Add(clientEvent);
				_hasDelayed = true;
			}
		}

		/// <summary>
		/// Compares the storage length with the threshold; with a threshold of 100 and 100 stored,
		/// a flush is due.
		/// </summary>
		private bool NeedFlushBySize()
		{
			if (_eventsStorage.Length >= _flushSize) return true;
			return false;
		}

		/// <summary>
		/// Timer callback; a tick that arrives after Dispose is ignored.
		/// </summary>
		private void OnNeedFlush(object o)
		{
			if (!IsDisposed) Flush();
		}

		private async Task FlushAsync()
		{
			long streamLength = 0;			
			do
			{
                Stream stream = null;
				try
				{
					// Each upload takes at most MaxContentSize; the loop repeats until the storage
					// is empty or a send fails.
					streamLength = Math.Min(_eventsStorage.Length, _settings.MaxContentSize);
					if (streamLength > 0)
					{
						// Capacity is set to the exact batch size that FlushTo is asked to write.
						stream = new MemoryStream((int) streamLength);
						_eventsStorage.FlushTo(stream, (int)streamLength);
						await _eventSender.UploadEvents(stream.AsNotOwningStream()).ConfigureAwait(false);
						Log.Info("Sending {0} kB user events", streamLength / 1024f);
					}
					else
					{
						break;
					}
				}
				catch (EventsSendException e)
				{
                    Log.Error("Error during sending user events", e);
					if (stream != null)
					{
						stream.Position = 0;
						using (var reader = new StreamReader(stream.AsNotOwningStream()))
						{
							// On a send failure the batch goes back into storage, and the loop
							// stops: the next timed or size-triggered flush sends it again.
							_eventsStorage.Write(reader.ReadToEnd());
						}
					}
					break;
				}
				catch (Exception e)
				{
                    // Other errors are logged and the loop moves on to the next batch. Only an
                    // EventsSendException writes the taken batch back into storage.
                    Log.Error("Error during sending user events", e);
				}
				finally
				{
                    stream?.Dispose();
				}
			} while (streamLength > 0);
		}

		public async Task Flush()
		{
			// If the flag was already 1, another flush owns the work. Otherwise this call has set
			// it atomically.
			if (Interlocked.CompareExchange(ref _flushLock, 1, 0) == 1) return;
			try
			{
                // Delayed events are written first so they go out in this same upload.
                await ProcessDelayedEventsIfEny().ConfigureAwait(false);
			    await FlushAsync().ConfigureAwait(false);
			}
			finally
			{
				// Always cleared, even when a step throws, so later flushes are never blocked.
				Interlocked.Exchange(ref _flushLock, 0);
			}
		}

		private async Task ProcessDelayedEventsIfEny()
		{
			// While the user is still unauthorized, delayed events stay queued.
			if (IsAuthorized && _hasDelayed)
			{
				var delayed = new List<IClientEvent>();
				// Copies the events and clears the list under the lock, then writes them outside
				// it, because each write awaits the factory.
				lock (_delayedEvents)
				{
					delayed.AddRange(_delayedEvents);
					_delayedEvents.Clear();
					_hasDelayed = false;
				}
				foreach (var clientEvent in delayed)
				{
				    await WriteEventToStorage(clientEvent).ConfigureAwait(false);
				}
			}
		}

		/// <summary>
		/// Safe to call twice because of the IsDisposed check. It also disposes the storage, so
		/// nothing can be written after this.
		/// </summary>
		public void Dispose()
		{
			if (!IsDisposed)
			{
				IsDisposed = true;
				_settings.SettingsUpdated -= OnSettingsUpdated;
				if (_timer != null)
				{
					_timer.Dispose();
				}
				_eventsStorage.Dispose();
			}
		}

		public bool IsDisposed { get; set; }
	}
}
