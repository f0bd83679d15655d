/*
 * Pools source voices by PCM format, caps how many are handed out at once, and pauses or resumes
 * them together. AllocateSourceVoice takes a free voice from the format's queue or asks the
 * derived class for a new one, and FreeAudioVoice puts it back in that queue. A voice disposed
 * elsewhere is removed from both the full list and its queue through its Disposed event.
 * LockObject guards all of this state.
 */
using System.Collections.Generic;

namespace Pulse.Audio {
    /// <summary>
    /// Compares formats by channels, bits and sample rate, so formats with equal fields share one
    /// pool queue. The hash XORs the three fields: 2 channels, 16 bits and 44100 Hz give 2 ^ 16 ^
    /// 44100 = 44118.
    /// </summary>
    internal class PcmFormatComparer : IEqualityComparer<PcmFormat>
    {
        public bool Equals(PcmFormat x, PcmFormat y)
        {
            return x.Channels == y.Channels && x.Bits == y.Bits && x.SampleRate == y.SampleRate;
        }

        public int GetHashCode(PcmFormat obj)
        {
            return obj.Channels ^ obj.Bits ^ obj.SampleRate;
        }
    }

    public abstract class AudioDevice : Disposable
    {
        private static readonly PcmFormatComparer PcmFormatComparer = new();

        private readonly int _maxVoicesCount;
        private readonly Dictionary<PcmFormat, Queue<SourceVoice>> _audioVoicesMap;
        /// <summary>
        /// Number of voices handed out and not yet freed; each allocation compares it against
        /// _maxVoicesCount.
        /// </summary>
        private int _curSourcesCount;

        protected readonly List<SourceVoice> AllAudioVoices;
        /// <summary>
        /// Holds the voices that Pause found playing, so Resume restarts only those and leaves
        /// voices that were already paused or stopped alone.
        /// </summary>
        protected readonly List<SourceVoice> VoiceForResume;
        protected readonly object LockObject;

        protected abstract SourceVoice CreateSourceVoice(PcmFormat format);
        public abstract AudioBuffer CreateAudioBuffer(byte[] buffer);

        protected AudioDevice(int maxVoicesCount)
        {
            LockObject = new object();
            _maxVoicesCount = maxVoicesCount;
            _audioVoicesMap = new Dictionary<PcmFormat, Queue<SourceVoice>>(PcmFormatComparer);
            AllAudioVoices = new List<SourceVoice>();
            VoiceForResume = new List<SourceVoice>();
        }

        public void Pause()
        {
            lock (LockObject)
            {
                for (var i = 0; i < AllAudioVoices.Count; i++)
                {
                    var voice = AllAudioVoices[i];

                    // The state is read before pausing, because after voice.Pause() a playing
                    // voice would read as Paused.
                    if (voice.State == SourceVoiceState.Played)
                        VoiceForResume.Add(voice);

                    voice.Pause();
                }
            }
        }

        public void Resume()
        {
            lock (LockObject)
            {
                for (var i = 0; i < VoiceForResume.Count; i++)
                {
                    VoiceForResume[i].Resume();
                }
                VoiceForResume.Clear();
            }
        }

        public SourceVoice AllocateSourceVoice(PcmFormat format)
        {
            lock (LockObject)
            {
                // A null return, whether from the cap or a failed creation, leaves the count
                // unchanged.
                if (_curSourcesCount < _maxVoicesCount)
                {
                    if (!_audioVoicesMap.TryGetValue(format, out var queue))
                    {
                        queue = new Queue<SourceVoice>();
                        _audioVoicesMap.Add(format, queue);
                    }

                    SourceVoice result;

                    if (queue.Count == 0)
                    {
                        result = CreateSourceVoice(format);

                        if (result != null)
                        {
                            // Subscribing lets a voice that is disposed outside the device be
                            // removed from AllAudioVoices and from its queue.
                            result.Disposed += OnVoiceDisposed;
                            AllAudioVoices.Add(result);
                            Dev.Log.WriteLine("Create source voice");
                        }
                        else
                            return null;
                    }
                    else
                    {
                        result = queue.Dequeue();
                    }

                    _curSourcesCount++;
                    return result;
                }

                Dev.Log.WriteLine("No free source for playing");

                return null;
            }
        }

        public void FreeAudioVoice(SourceVoice voice)
        {
            lock (LockObject)
            {
                // The count drops even when the voice is not re-queued. A voice already removed by
                // OnVoiceDisposed is no longer in AllAudioVoices, so it never goes back into a
                // queue.
                if (_audioVoicesMap.TryGetValue(voice.Format, out var queue))
                {
                    if (AllAudioVoices.Contains(voice))
                        queue.Enqueue(voice);
                    _curSourcesCount--;
                }
            }
        }

        public MasteringVoice MasteringVoice { get; protected set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                for (var i = 0; i < AllAudioVoices.Count; i++)
                {
                    // Unsubscribing first stops OnVoiceDisposed from removing items from
                    // AllAudioVoices while this index loop walks it, which would skip voices.
                    AllAudioVoices[i].Disposed -= OnVoiceDisposed;
                    AllAudioVoices[i].Dispose();
                }
                if (MasteringVoice != null)
                    MasteringVoice.Dispose();
            }
        }

        /// <summary>
        /// Drops a voice disposed elsewhere from the full list and from its pool queue.
        /// </summary>
        private void OnVoiceDisposed(AudioVoice voice)
        {
            voice.Disposed -= OnVoiceDisposed;

            lock (LockObject)
            {
                // Only source voices subscribe to this handler, so the cast holds.
                var sourceVoice = (SourceVoice)voice;
                AllAudioVoices.Remove(sourceVoice);

                if (_audioVoicesMap.TryGetValue(sourceVoice.Format, out var queue) && queue.Contains(sourceVoice))
                {
                    // Rotates the queue once and re-enqueues every other voice, so their order is
                    // kept: for [A, B, C] with B disposed, the result is [A, C].
                    var count = queue.Count;
                    for (var i = 0; i < count; i++)
                    {
                        var pooled = queue.Dequeue();
                        if (pooled != sourceVoice)
                            queue.Enqueue(pooled);
                    }
                }
            }
        }
    }
}
