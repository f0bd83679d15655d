/*
 * Plugs the Game183 components into the slot game. GetInitialRequiredTypes names five component
 * types, and GetExtensionComponents supplies a factory for each of them. It also adds an icon
 * enumerator provider built from the game parameters and a free spins popup updater that calls
 * UpdateFreeSpinsPopups. That callback prepares the popup node and switches its "fs_type" child to
 * the state named after the current free spins round. No extra state machine transitions are
 * added.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game183
{
    using System;
    using System.Collections.Generic;

    using Pulse;
    using Pulse.Components;
    using Pulse.Content;
    using Pulse.Scene;

    using ReelEngine.GameComponentsProviders;
    using ReelEngine.NetAPI;

    using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
    using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
    using Solrivex.Machines.Slots.SlotGameExtensions;

    public class Game183SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly IHierarchicContentManager _contentManager;
        private readonly ExtendedSlotGameParams    _gameParams;
        private          ILobbyFacade              _lobbyFacade;

        public Game183SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
        {
            _contentManager = contentManager;
            _gameParams     = slotGameParams;
            _lobbyFacade    = lobbyFacade;
        }

        public Type[] GetInitialRequiredTypes()
        {
            Type[] types = 
            {
                typeof(Game183SlotController),
                typeof(Game183RandomWildProvider),
                typeof(Game183JackpotCollectionComponent),
                typeof(Game183PrizeComponent),
                typeof(Game183ReelsReplacerComponent),
            };

            return types;
        }
        
        public ReusableComponent[] GetExtensionComponents()
        {
            ReusableComponent[] components =
            {
                new ReusableComponent(typeof(Game183SlotController),             c => new Game183SlotController(c)),
                new ReusableComponent(typeof(Game183RandomWildProvider),         c => new Game183RandomWildProvider(c)),
                new ReusableComponent(typeof(Game183JackpotCollectionComponent), c => new Game183JackpotCollectionComponent(c)),
                new ReusableComponent(typeof(Game183PrizeComponent),             c => new Game183PrizeComponent(c)),
                new ReusableComponent(typeof(Game183ReelsReplacerComponent),     c => new Game183ReelsReplacerComponent(c)),
                new ReusableComponent(typeof(IIconsEnumeratorProvider),          c => new Game183LongStoppingIconsEnumeratorProvider(c, _gameParams.SymbolsThatNotAppearNearSameSymbols, _gameParams.ReplaceIconId)),
                new ReusableComponent(typeof(IFreeSpinsPopupViewUpdater),        c => new FreeSpinsPopupViewUpdater(c, UpdateFreeSpinsPopups))
            };

            return components;
        }

        private void UpdateFreeSpinsPopups(Node freeSpinsNode, ISpinResponse spinResponse)
        {
            // A node that is not yet initialized is initialized before its children are searched.
            if (!freeSpinsNode.IsInitialized)
            {
                freeSpinsNode.Initialize();
            }

            Node typeNode = freeSpinsNode.FindById("fs_type");
            // A popup without an "fs_type" child is left unchanged; otherwise that child's state
            // machine switches to the state whose name equals FreeSpinsInfo.Name.
            if (typeNode != null)
            {
                typeNode.StateMachine.SwitchToState(spinResponse.FreeSpinsInfo.Name);
            }
        }

        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // Returns a new empty list on each call, so this extension adds no transitions to the
            // state machine.
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
