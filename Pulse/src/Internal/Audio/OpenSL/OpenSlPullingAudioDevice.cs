/*
 * Drives OpenSL ES playback by polling. The constructor creates the engine and starts a background
 * thread that, every 5 ms and under the shared LockObject, asks each source voice whether its
 * player has finished a buffer. Voices call back into this device's player wrappers for buffers,
 * playback and volume. Every volume set here is scaled by the mastering voice's volume.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Pulse.Audio;
using Pulse.Internal.NativeBindings.OpenSL;

namespace Pulse.Internal.Audio.OpenSL
{
    public class OpenSlPullingAudioDevice : AudioDevice
    {
        private readonly Thread _thread;
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly IntPtr _engine;

        public OpenSlPullingAudioDevice(int maxVoicesCount) : base(maxVoicesCount)
        {
            SL.CreateEngine(out _engine);

            MasteringVoice = new MasteringVoice(this);
            MasteringVoice.VolumeChange += MasteringVoice_VolumeChange;

            _cancellationTokenSource = new CancellationTokenSource();
            // The voice list and lock are captured once. The loop casts every voice to
            // OpenSlPullingSourceVoice, so every voice in the list has to be of that type.
            _thread = new Thread(() => Pooling(AllAudioVoices, LockObject, _cancellationTokenSource.Token));
            _thread.Start();
        }

        /// <summary>
        /// SetVolume folds the master volume into each player's level, so a master change has to
        /// push each voice's own volume again.
        /// </summary>
        private void MasteringVoice_VolumeChange(float volume)
        {
            lock (LockObject)
            {
                for (int i = 0; i < AllAudioVoices.Count; i++)
                {
                    OpenSlPullingSourceVoice sourceVoice = (OpenSlPullingSourceVoice)AllAudioVoices[i];
                    SetVolume(sourceVoice.Player, sourceVoice.Volume);
                }
            }
        }


        public void DoneSlPlayer(IntPtr player)
        {
            SL.PlayerDone(player);
        }

        public void SetBuffer(IntPtr player, IntPtr data, int size)
        {
            SL.SetBuffer(player, data, size);
        }

        public virtual void Play(IntPtr player)
        {
            SL.Play(player);
        }

        public virtual void Pause(IntPtr player)
        {
            SL.Pause(player);
        }

        
        public virtual void Stop(IntPtr player)
        {
            SL.Stop(player);
            SL.ClearQueue(player);
        }

        /// <summary>
        /// Converts a linear gain, scaled by the master volume, to hundredths of a decibel, clamped
        /// to -32768..0 to fit a short. For example, 0.5 with a master of 1.0 gives log10(0.5)×2000
        /// ≈ -602, and any gain above 1 ends at 0.
        /// </summary>
        public void SetVolume(IntPtr player, float volume)
        {
            volume *= MasteringVoice.Volume;

            float val = (float)(Math.Log10(volume) * 20 * 100);

           val = MathHelper.Clamp(val, -32768, 0);
           SL.SetVolume(player, (short)val);
        }

        protected override SourceVoice CreateSourceVoice(PcmFormat format)
        {
            OpenSlPullingSourceVoice result = null;

            IntPtr player;
            // The sample rate is multiplied by 1000 because OpenSL ES gives rates in milliHertz,
            // so 44100 becomes 44100000. If the player handle comes back zero, this method returns
            // null.
            SL.CreatePlayer(_engine, out player, format.Channels, (SL.SampleFormat)format.Bits, (SL.SamplingRate)(format.SampleRate * 1000));
            if (player != IntPtr.Zero)
            {
                SL.RegisterFinishBufferCallback(player);
                result = new OpenSlPullingSourceVoice(this, format, player);
            }

            return result;
        }

        public override AudioBuffer CreateAudioBuffer(byte[] buffer)
        {
            return new OpenSlAudioBuffer(buffer);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            
            if (disposing)
            {
                // The poll thread is cancelled and joined before the engine is released, so no
                // pass is still querying players when EngineDone runs.
                _cancellationTokenSource.Cancel();
                _thread.Join();
                _cancellationTokenSource.Dispose();

                SL.EngineDone(_engine);
            }
        }

        internal static SL.BufferState CheckBufferStatus(IntPtr player)
        {
            SL.BufferState state;
            SL.GetBufferState(player, out state);

            return state;
        }

        private static void Pooling(IReadOnlyList<AudioVoice> allAudioVoices, object lockObject, CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                lock (lockObject)
                {
                    for (int i = 0; i < allAudioVoices.Count; i++)
                    {
                        ((OpenSlPullingSourceVoice)allAudioVoices[i]).CheckBufferStatus();
                    }
                }
                Thread.Sleep(5);
            }
        }
    }
}
