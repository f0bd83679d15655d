/*
 * Streams decoded audio through a small set of reusable buffers. A long-running task decodes into
 * free buffers and queues them on the voice, and each BufferEnd releases a semaphore so the task
 * can reuse the oldest playing buffer. Stop cancels the token, wakes the task and waits for it
 * before freeing the voice, while playback that ends on its own reports through DoPlayingFinish.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Pulse.Audio;
using Pulse.Platform;

namespace Pulse.AudioPlayers
{
	/// <summary>
	/// Player playing sound from stream - audio decoder.
	/// 
	/// If "looping" is setupped to true, sound will be looping, otherwise, it will stop after first play
	/// </summary>
	public class StreamingPlayer: AbstractPlayer
	{
		private readonly IAudioDecoder _decoder;
		private readonly AudioBuffer[] _allBuffers;
		private readonly Queue<AudioBuffer> _freeBuffers;
		private readonly Queue<AudioBuffer> _playingBuffers;
		private readonly Object _lockObject;
		private SourceVoice _sourceVoice;
		/// <summary>
		/// Counts buffers the voice has finished; each WaitOne in the decode task is matched to one
		/// dequeued playing buffer.
		/// </summary>
		private Semaphore _semaphore;
		private Task _decodeTask;

		public StreamingPlayer(IPlatform platform, IAudioDecoder decoder, Int32 buffersCount = 3) : base(platform)
		{
			_lockObject = new Object();
			_freeBuffers = new Queue<AudioBuffer>();
			_playingBuffers = new Queue<AudioBuffer>();
			_allBuffers = new AudioBuffer[buffersCount];

			for (Int32 i = 0; i < buffersCount; i++)
			{
				// Buffers are allocated once, 48000 bytes each, and reused across plays.
				_allBuffers[i] = AudioDevice.CreateAudioBuffer(new Byte[48000]);
			}

			_decoder = decoder;
		}

		private void PrepareBuffers()
		{
			// Each play restarts the decoder from 0 and returns every buffer to the free queue.
			_decoder.Seek(0);
			_freeBuffers.Clear();
			_playingBuffers.Clear();

			for (Int32 i = 0; i < _allBuffers.Length; i++)
				_freeBuffers.Enqueue(_allBuffers[i]);

			AudioBuffer buffer = _freeBuffers.Peek();
			Int32 readen = _decoder.Read(buffer.PcmDataBuffer, 0, buffer.PcmDataBuffer.Length);

			if (readen > 0)
			{
				buffer.SubmitDataBuffer(_decoder.Format, readen);
				_playingBuffers.Enqueue(_freeBuffers.Dequeue());
			}
		}

		private void Decode(CancellationToken cancellationToken)
		{
			if (!cancellationToken.IsCancellationRequested)
			{
				PrepareBuffers();

				if (!cancellationToken.IsCancellationRequested)
				{
					if (_playingBuffers.Count > 0)
					{
						_sourceVoice.EnqueBuffer(_playingBuffers.Peek());
						_sourceVoice.Play();

						DecodeLoop(cancellationToken);
						WaitPlayingBuffers(cancellationToken);
					}
				}
			}
			//Manual call
			DoPlayingFinish(cancellationToken);
		}

		private void DecodeLoop(CancellationToken cancellationToken)
		{
			while (true)
			{
				if (cancellationToken.IsCancellationRequested)
					return;

				AudioBuffer buffer;

				if (_freeBuffers.Count == 0)
				{
					//we are waiting unplaying buffer here
					_semaphore.WaitOne();
					// The voice finishes buffers in queue order, so the one just signalled is the
					// oldest playing buffer.
					buffer = _playingBuffers.Dequeue();

					if (cancellationToken.IsCancellationRequested)
						return;
				}
				else
					buffer = _freeBuffers.Dequeue();

				Byte[] pcm = buffer.PcmDataBuffer;
				Int32 decoded = _decoder.Read(pcm, 0, pcm.Length);

				if (decoded > 0)
				{
					buffer.SubmitDataBuffer(_decoder.Format, decoded);
					_sourceVoice.EnqueBuffer(buffer);
					_playingBuffers.Enqueue(buffer);
				}
				else
				{
					// At end of data with Looping set, the decoder rewinds and the next pass
					// refills this buffer; otherwise the loop ends.
					_freeBuffers.Enqueue(buffer);

					if (Looping)
						_decoder.Seek(0);
					else
						return;
				}
			}
		}

		private void WaitPlayingBuffers(CancellationToken cancellationToken)
		{
			// Waits once per buffer still queued on the voice, so playback finishes before
			// DoPlayingFinish runs.
			for (Int32 i = 0; i < _playingBuffers.Count; i++)
			{
				if (cancellationToken.IsCancellationRequested)
					return;

				_semaphore.WaitOne();
			}
		}

		private void StartDecoding(CancellationToken token)
		{
			_semaphore = new Semaphore(0, Int32.MaxValue);
			_decodeTask = Task.Factory.StartNew(() => Decode(token), default(CancellationToken),
				TaskCreationOptions.LongRunning, TaskScheduler.Default);
		}

		private void CancelDecoding()
		{
			// The extra release wakes the task if it is blocked in WaitOne. The task then sees the
			// already cancelled token and exits, so Wait can return.
			_semaphore.Release();
			_decodeTask.Wait();
		}

		protected override AudioVoice PrepareVoice()
		{
			return _decoder == null ? null : _sourceVoice = AudioDevice.AllocateSourceVoice(_decoder.Format);
		}

		protected override void DoPlay(CancellationToken token)
		{
			_sourceVoice.BufferEnd += _sourceVoice_BufferEnd;
			StartDecoding(token);
		}

		private void _sourceVoice_BufferEnd()
		{
			lock (_lockObject)
			{
				// The semaphore is null after DoStop, so a late callback does not touch a disposed
				// semaphore.
				if (_semaphore != null)
					_semaphore.Release();
			}
		}

		protected override void DoStop()
		{
			// Unsubscribing first stops new releases before the task is joined and the semaphore
			// disposed.
			_sourceVoice.BufferEnd -= _sourceVoice_BufferEnd;
			CancelDecoding();
			_sourceVoice.Stop();
			AudioDevice.FreeAudioVoice(_sourceVoice);

			lock (_lockObject)
			{
				_semaphore.Dispose();
				_semaphore = null;
			}
		}

		protected override void DoPause()
		{
			_sourceVoice.Pause();
		}

		protected override void DoResume()
		{
			_sourceVoice.Resume();
		}

		protected override void Dispose(Boolean disposing)
		{
			// Base disposal stops playback and joins the decode task before the decoder and
			// buffers it reads are disposed.
			base.Dispose(disposing);

			if (disposing)
			{
				if (_decoder != null)
					_decoder.Dispose();

				for (Int32 i = 0; i < _allBuffers.Length; i++)
				{
					_allBuffers[i].Dispose();
				}
			}
		}
	}
}
