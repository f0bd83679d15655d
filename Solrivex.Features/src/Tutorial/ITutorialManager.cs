/*
 * Controls tutorials: it loads the config, reports whether a tutorial should be shown and starts
 * the slot, back-to-lobby and spin flows. It skips a tutorial by name and pauses or resumes, with
 * an optional forced flag. It is disposable and also has a separate Clear.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Features.Tutorial
{
    public interface ITutorialManager : IDisposable
    {
        bool IsTutorialShouldBeShown { get; }
        void LoadTutorialConfig();
        void SkipTutorialByName(TutorialName tutorial);
        void StartSlotTutorialFlow();
        void StartBackLobbyTutorialFlow();
        Task StartSpinTutorial();
        void Clear();
        void Pause(bool forced = false);
        void Resume(bool forced = false);
    }
}
