using System;
using System.Threading;
using Pulse.Audio;
using Pulse.Platform;

namespace Pulse.AudioPlayers
{
	/// <summary>
	/// Player playing sound from sound resource (in memory encoded wav file).
	/// 
	/// If "looping" is setupped to true, sound will be looping, otherwise, it will stop after first play
	/// </summary>
	public class SoundPlayer: AbstractPlayer
	{
		private AudioBuffer _buffer;
		private SourceVoice _sourceVoice;
		public SoundResource SoundResource;
		private Action _callback;

		public SoundPlayer(IPlatform platform, SoundResource soundResource): base(platform)
		{
			SoundResource = soundResource;
		}

		protected void BufferEndCallBack(CancellationToken token)
		{
			// When looping, the same buffer is queued again as soon as it ends, so the voice never
			// runs out.
			if (Looping)
				_sourceVoice.EnqueBuffer(_buffer);
			else
				DoPlayingFinish(token);
		}

		protected override AudioVoice PrepareVoice()
		{
			// Without a resource no voice is allocated, and Play stays a no-op.
			return SoundResource == null ? null : _sourceVoice = AudioDevice.AllocateSourceVoice(SoundResource.Format);
		}

		protected override void DoPlay(CancellationToken token)
		{
			_buffer = SoundResource.AudioBuffer;
			// The buffer is held while playing and released in DoStop.
			_buffer.AddReference();
			// The delegate is kept so DoStop removes the same instance it added here.
			_callback = () => BufferEndCallBack(token);
			_sourceVoice.BufferEnd += _callback;
			_sourceVoice.EnqueBuffer(_buffer);
			_sourceVoice.Play();
		}

		protected override void DoStop()
		{
			// Detached before stopping, so no buffer-end callback from this play runs after it.
			_sourceVoice.BufferEnd -= _callback;
			_sourceVoice.Stop();
			AudioDevice.FreeAudioVoice(_sourceVoice);
			_buffer.Release();
		}

		protected override void DoPause()
		{
			_sourceVoice.Pause();
		}

		protected override void DoResume()
		{
			_sourceVoice.Resume();
		}
	}
}
