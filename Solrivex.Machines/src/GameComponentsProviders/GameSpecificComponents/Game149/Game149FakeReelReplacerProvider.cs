/*
 * Chooses which icon strips the reels show while spinning, but only for games listed in a
 * semicolon-separated client property. A listed game subscribes to the exit of the Init state,
 * which marks the game as just started and calls the override once. The override picks a fake
 * strip from one of four sources: the spinning reel id, the free-spin reels stored in config, the
 * free-spin set of the previous response, or the default static config. It then hands that strip
 * to the icon enumerator.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game149
{
    public class Game149FakeReelReplacerProvider : FakeReelReplacerProvider
    {
        private bool _isGameStarted = false;

        public Game149FakeReelReplacerProvider(ServiceContainer container)
            : base(container)
        {
            var gameId = container.GetService<Common.SlotSession>().GameId;
            // The game id must match one entry exactly. Games that are not listed never subscribe,
            // so _isGameStarted stays false for them.
            var slots = _clientProperties.Get<string>("features.replceStaticConfig.enabledPerSlot", string.Empty).Split(';');
            if (slots.Contains(gameId))
            {
                _gameStateMachine.Init.Exited += OnInitCompleted;
            }
        }

        private void OnInitCompleted()
        {
            _isGameStarted = true;

            NewIconsDependOnSpin();
        }

        protected override void NewIconsDependOnSpin()
        {
            // Nothing changes without a loaded config or a current response, and fake responses
            // are skipped as well.
            if (_gameConfigProvider?.GameConfig == null || _gameStateMachine.CurrentResponse == null || _gameStateMachine.CurrentResponse.IsFakeResponse)
            {
                return;
            }

            System.Int32[][] newIcons;

            if (_gameStateMachine.CurrentResponse.SpinningReelId != null)
            {
                newIcons = _gameConfigProvider.GameConfig.GetFakeConfig($"staticConfig_{_gameStateMachine.CurrentResponse.SpinningReelId}");
            }
            else if (_isGameStarted && _gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                newIcons = _gameConfigProvider.GameConfig.GetFakeConfig($"staticConfig");
                // When config holds free-spin reels, they replace the static strip. This branch is
                // reached only on the call right after Init.
                if (_gameConfigProvider.GameConfig?.FreeSpinConfig?.SpinedReels != null)
                {
                    newIcons = _gameConfigProvider.GameConfig.FreeSpinConfig.SpinedReels.Select(arg => arg.ToArray()).ToArray();
                }
            }
            else
            {
                newIcons = _gameConfigProvider.GameConfig.GetFakeConfig($"staticConfig");

                // For a free-spin round that has already started, the strips come from the
                // free-spin set named in the previous response, if the controller and that info
                // exist. Otherwise the static strip stays.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    var gameConfigController = _container.GetService<GameConfigController>();
                    if (gameConfigController != null)
                    {
                        if (_gameStateMachine.PreviousResponse != null && _gameStateMachine.PreviousResponse.FreeSpinsInfo != null)
                        {
                            newIcons = gameConfigController.GetReelsByFreeSpinsName(_gameStateMachine.PreviousResponse.FreeSpinsInfo.Name);
                        }
                    }
                }
            }

            // The flag is cleared after every call, so the stored free-spin reels are used at most
            // once after Init.
            _isGameStarted = false;
            _iconEnumerator.SetSpinedReels(newIcons);
        }
    }
}
