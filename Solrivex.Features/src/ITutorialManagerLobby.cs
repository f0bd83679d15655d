/*
 * Declares a disposable lobby tutorial. It is initialised with the lobby view and games scroll,
 * started with a tutorial manager, stopped, and given the hourly bonus.
 */
using System;
using Solrivex.BaseViews;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Tutorial;

namespace Solrivex.Features
{
    public interface ITutorialManagerLobby : IDisposable
    {
        bool Enabled { get; }
        void Initialize(LobbyGamesViewBase view, IGamesScroll scroll);
        void Start(ITutorialManager tutorialManager);
        void Stop();
        void HideTreasureTutorial();
        void ContinueTutorial();
        void SetHourlyBonus(long hourlBonus);
    }
}
