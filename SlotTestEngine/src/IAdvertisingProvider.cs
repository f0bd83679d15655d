/*
 * Contract for an ad source: setup, availability check, playback, pause/resume and back-key
 * handling, with events for start, completion and close.
 */
using System;

namespace SlotTestEngine
{
    public interface IAdvertisingProvider
    {
        void Init();
        bool Available();
        void PlayAd();
        void OnResume();
        void OnPause();
        bool HandleBackKey();
        event Action AdvertisingCompleted;
        event Action AdvertisingClosed;
        event Action AdvertisingStarted;
    }
}
