/*
 * Picks the free-spins mode from the choice made in a bonus game. It persists that choice so it
 * survives a restore. For each bonus game created by the BonusGameProvider, it attaches a one-shot
 * finish handler. If the finished game's LastSelectedType is one of the configured free-spin
 * types, it becomes CurrentMode and is written to the client repository. Entering free-spins
 * recovery reloads CurrentMode from that stored value. Deinitialize removes both subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins
{
    using IMiniGameProvider = Solrivex.Machines.Slots.GameComponentsProviders.MiniGame.IMiniGameProvider;
    public class FreeSpinsModeFromBonusProvider : GameComponentProvider, IFreeSpinsModeProvider
    {
        /// <summary>
        /// Repository key under which the chosen free-spins type is saved and later read back on
        /// recovery.
        /// </summary>
        public const string LastSelectedType = "fsType";

        private readonly ClientDataRepositoryProvider _clientDataRepositoryProvider;
        private readonly List<string> _freeSpinTypes;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IMiniGameProvider _miniGameProvider;

        private string _sceneId;
        
        public FreeSpinsModeFromBonusProvider(ServiceContainer container, string sceneId, params string[] freeSpinTypes)
            : base(container)
        {
            _sceneId = sceneId;
            // Only these types are accepted from a finished bonus game; any other selection leaves
            // the mode unchanged.
            _freeSpinTypes = freeSpinTypes.ToList();
            _miniGameProvider = container.GetService<BonusGameProvider>();
            _clientDataRepositoryProvider = container.GetService<ClientDataRepositoryProvider>();

            _miniGameProvider.BonusGameCreated += OnBonusGameCreated;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameStateMachine.FreeSpinsRecovery.Entered += OnFreeSpinsRecovery;
        }
        
        /// <summary>
        /// Saves in update mode, so a newer choice replaces the stored one; a null or empty
        /// symbolId throws from the repository's validation.
        /// </summary>
        public void SetMode(string symbolId)
        {
            CurrentMode = symbolId;
            _clientDataRepositoryProvider.CreateItem(LastSelectedType, symbolId);
        }
        public string CurrentMode { get; private set; }
        /// <summary>
        /// The scene id given to the constructor serves as the mode picker id.
        /// </summary>
        public string ModePickerId => _sceneId;
        public string GroupMarker { get; private set; }
        public string[] AllViews { get; private set; }
        

        private void OnFreeSpinsRecovery()
        {
            // Yields null when no type has been stored yet for this user and game.
            CurrentMode = _clientDataRepositoryProvider.ReadItem(LastSelectedType);
        }

        private void OnBonusGameCreated(IBonusGame bonusGame)
        {
            // The delegate is declared before it is assigned so the lambda can remove itself on
            // the first finish.
            Action<BonusFinishedArgs> bonusFinished = null;
            bonusFinished = args =>
            {
                bonusGame.BonusFinished -= bonusFinished;
                OnBonusFinished(args);
            };
            bonusGame.BonusFinished += bonusFinished;
        }

        private void OnBonusFinished(BonusFinishedArgs finishArgs)
        {
            var lastSelectedType = finishArgs.LastSelectedType;
            // Contains uses ordinal string equality against the constructor's type list.
            if (_freeSpinTypes.Contains(lastSelectedType))
            {
                SetMode(lastSelectedType);
            }
        }

        /// <summary>
        /// Removes the handlers attached in the constructor; handlers already attached to running
        /// bonus games remove themselves when those games finish.
        /// </summary>
        protected override void Deinitialize()
        {
            _gameStateMachine.FreeSpinsRecovery.Entered -= OnFreeSpinsRecovery;
            _miniGameProvider.BonusGameCreated -= OnBonusGameCreated;
        }
    }
}
