/*
 * Drives a playback state machine shared by concrete players, with every transition made under
 * StateLock. Play from Stopped asks the subclass for a voice and starts playback, Pause and Resume
 * toggle between Playing and Paused, and Stop returns to Stopped. Each play gets a fresh
 * cancellation token so callbacks from a stopped playback can tell they are stale.
 */
using System;
using System.Threading;
using Pulse.Audio;
using Pulse.Platform;

namespace Pulse.AudioPlayers
{
	/// <summary>
	/// Player is such thing, that can play, stop and pause stuff.
	/// 
	/// All methods for controlling playback must be called in game thread
	/// </summary>
	public abstract class AbstractPlayer: AudioObject
	{
		private readonly IThreadEnvironment _threadEnvironment;
		protected readonly object StateLock;
		private AudioVoice _audioVoice;
		private CancellationTokenSource _cancellationTokenSource;
		private PlayerState _state;
		private Single _volume;

		public Boolean Looping;

		public event Action PlayingFinished;

		protected AbstractPlayer(IPlatform platform) : base(platform.AudioDevice)
		{
			_threadEnvironment = platform.GameThreadEnvironment;
			Looping = false;
			StateLock = new object();
			_volume = 1.0F;
		}

		public void Play()
		{
			lock (StateLock)
			{
				if (_state == PlayerState.Stopped)
				{
					// A null voice leaves the player Stopped, so Play does nothing.
					_audioVoice = PrepareVoice();

					if (_audioVoice != null)
					{
						_state = PlayerState.Playing;
						// A volume set while stopped is kept in _volume and applied here.
						_audioVoice.Volume = _volume;
						_cancellationTokenSource = new CancellationTokenSource();
						DoPlay(_cancellationTokenSource.Token);
					}
				}
			}
		}

		public void Pause()
		{
			lock (StateLock)
			{
				if (_state == PlayerState.Playing)
				{
					_state = PlayerState.Paused;
					DoPause();
				}
			}
		}

		public void Resume()
		{
			lock (StateLock)
			{
				if (_state == PlayerState.Paused)
				{
					_state = PlayerState.Playing;
					DoResume();
				}
			}
		}

		public void Stop()
		{
			lock (StateLock)
			{
				if (_state != PlayerState.Stopped && _state != PlayerState.Disposed)
				{
					_state = PlayerState.Stopped;
					// Cancelled before DoStop so that a pending finish callback for this playback
					// returns without acting.
					_cancellationTokenSource.Cancel();
					DoStop();
					_cancellationTokenSource.Dispose();
					_audioVoice = null;
				}
			}
		}

		public Single Volume
		{
			get { return _volume; }
			set
			{
				if (_volume != value)
				{
					_volume = value;

					if (_audioVoice != null)
						_audioVoice.Volume = _volume;
				}
			}
		}

		public PlayerState State
		{
			get { return _state; }
		}

		protected abstract AudioVoice PrepareVoice();

		protected abstract void DoPlay(CancellationToken token);

		protected abstract void DoStop();

		protected abstract void DoPause();

		protected abstract void DoResume();

		//this method is only for usage in child classes
		protected void DoPlayingFinish(CancellationToken token)
		{
			// Marshals to the game thread environment. A token already cancelled by Stop means
			// this playback has ended, so the callback neither stops again nor raises
			// PlayingFinished.
			ContextMarshaller.MarshalAsync(_threadEnvironment, () =>
				{
					//Finish execution if it's stopped manually
					if (token.IsCancellationRequested)
						return;

					Stop();

					if (PlayingFinished != null)
						PlayingFinished();

					Dev.Log.WriteLine("{0} playing finished", GetType().Name);
				});
		}

		protected override void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				Stop();

				lock (StateLock)
				{
					// Disposed is terminal: Play starts only from Stopped, and Stop ignores
					// Disposed.
					_state = PlayerState.Disposed;
				}
			}
		}
	}

}
