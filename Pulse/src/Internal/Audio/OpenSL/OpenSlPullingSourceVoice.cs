/*
 * Feeds one OpenSL ES player from a managed queue whose head is the buffer last handed to the
 * player. Enqueuing into an empty queue submits the buffer at once. Otherwise the device's poll
 * thread calls CheckBufferStatus, which on a finished state drops the head, submits the next
 * buffer and raises the buffer-end notification. Playback, volume and teardown go through the
 * device's player wrappers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Pulse.Audio;
using Pulse.Internal.NativeBindings.OpenSL;

namespace Pulse.Internal.Audio.OpenSL
{
    public class OpenSlPullingSourceVoice : SourceVoice
    {
        internal GCHandle HandleOfThis;

        internal readonly IntPtr Player;
        private readonly Queue<OpenSlAudioBuffer> _buffers;

        public OpenSlPullingSourceVoice(OpenSlPullingAudioDevice device, PcmFormat format, IntPtr player)
           : base(device, format)
        {
            // This normal GCHandle keeps the voice from being collected until Dispose frees it.
            HandleOfThis = GCHandle.Alloc(this);

            _buffers = new Queue<OpenSlAudioBuffer>();
            Player = player;
            // The initial volume goes through the device so the master volume applies from the
            // start.
            device.SetVolume(Player, Volume);
        }

        internal void CheckBufferStatus()
        {
            bool end = false;
            OpenSlAudioBuffer next = null;
            
            // The state is read and the queue changed under the same lock that DoEnqueBuffer and
            // DoStop take. A finished state with an empty queue changes nothing, so the last
            // buffer's end is reported only once.
            lock (_buffers)
            {
                SL.BufferState state = OpenSlPullingAudioDevice.CheckBufferStatus(Player);
                if (state == SL.BufferState.SL_PLAYSTATE_BUFFER_FINISH)
                {
                    if (_buffers.Count > 0)
                    {
                        end = true;
                        _buffers.Dequeue();
                        if (_buffers.Count > 0)
                            next = _buffers.Peek();
                    }
                }
            }

            // The next buffer is submitted and DoBufferEnd is raised after the lock is released,
            // so _buffers is not held while native code and handlers run.
            if (next != null)
                ((OpenSlPullingAudioDevice)AudioDevice).SetBuffer(Player, next.Data, next.DataSize);

            if (end)
                DoBufferEnd();
        }

        protected override void DoEnqueBuffer(AudioBuffer buffer)
        {
            // An empty queue means nothing is playing, so the buffer goes straight to the player.
            // The count is checked under the lock, so the poll thread cannot finish the last
            // buffer between the check and the enqueue.
            lock (_buffers)
            {
                if (_buffers.Count == 0)
                {
                    OpenSlAudioBuffer slBuffer = (OpenSlAudioBuffer)buffer;
                    ((OpenSlPullingAudioDevice)AudioDevice).SetBuffer(Player, slBuffer.Data, slBuffer.DataSize);
                }

                _buffers.Enqueue((OpenSlAudioBuffer)buffer);
            }
        }

        protected override void DoPlay()
        {
            ((OpenSlPullingAudioDevice)AudioDevice).Play(Player);
        }

        protected override void DoPause()
        {
            ((OpenSlPullingAudioDevice)AudioDevice).Pause(Player);
        }

        protected override void DoResume()
        {
            ((OpenSlPullingAudioDevice)AudioDevice).Play(Player);
        }

        /// <summary>
        /// The native queue is cleared first and the managed one after it, so the next enqueue
        /// finds an empty queue and goes straight to the player.
        /// </summary>
        protected override void DoStop()
        {
            ((OpenSlPullingAudioDevice)AudioDevice).Stop(Player);

            lock (_buffers)
            {
                _buffers.Clear();
            }
        }

        protected override void SetVolume(float volume)
        {
            ((OpenSlPullingAudioDevice)AudioDevice).SetVolume(Player, volume);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ((OpenSlPullingAudioDevice)AudioDevice).DoneSlPlayer(Player);
                HandleOfThis.Free();
            }

            base.Dispose(disposing);
        }
    }
}
