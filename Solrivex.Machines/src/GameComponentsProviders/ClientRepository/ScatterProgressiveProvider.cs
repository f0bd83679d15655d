/*
 * Tracks how many scatter bonus rounds have been completed, up to a fixed maximum. The count is
 * kept in the per-user, per-game client repository under "unlockedStage". Each new scatter bonus
 * game receives the stored count as a property. When that game finishes, the count is raised by
 * one and saved.
 */
using System.Collections.Generic;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository
{
    internal class ScatterProgressiveProvider : GameComponentProvider
    {
        private const string ScatterProgressiveKey = "unlockedStage";
        private const string InitialProgress = "0";

        private readonly ClientDataRepositoryProvider _clientDataRepositoryProvider;
        private readonly int _maxProgress;
        private readonly ScatterGameProvider _scatterProvider;

        private int _currentProgress;

        public ScatterProgressiveProvider(ServiceContainer container, int maxProgress) : base(container)
        {
            _scatterProvider = container.GetService<ScatterGameProvider>();
            _scatterProvider.BonusGameCreated += OnBonusGameCreated;
            _maxProgress = maxProgress;
            _clientDataRepositoryProvider = container.GetService<ClientDataRepositoryProvider>();
        }

        private void OnBonusGameCreated(IBonusGame bonusGame)
        {
            // A missing, non-numeric or negative stored value resets progress to 0; for example
            // "abc" or "-1" both become 0.
            if (!int.TryParse(_clientDataRepositoryProvider.ReadItem(ScatterProgressiveKey) ?? InitialProgress, out _currentProgress) || _currentProgress < 0)
            {
                _currentProgress = int.Parse(InitialProgress);
            }

            // Exposes the current stage to the bonus game before it runs, under the same key used
            // for storage.
            bonusGame.AddProperties(new Dictionary<string, object>{{ScatterProgressiveKey, _currentProgress}});
            bonusGame.BonusFinished += OnScatterFinished;
        }

        private void OnScatterFinished(BonusFinishedArgs bonusFinishedArgs)
        {
            // Detaches from the scatter provider's current bonus game so one finish is counted
            // only once.
            _scatterProvider.BonusGame.BonusFinished -= OnScatterFinished;

            // With maxProgress 3, a stored 2 becomes 3 and is saved, while a stored 3 stays 3 and
            // nothing is written.
            if (_currentProgress < _maxProgress)
            {
                _currentProgress++;
                _clientDataRepositoryProvider.CreateItem(ScatterProgressiveKey, _currentProgress.ToString());
            }
        }
    }
}
