/*
 * Plugs Game175 into the slot by registering factories for its controller, its collect component,
 * a Game175 epic-win popup and a Game175 icon-with-values provider. Two factories are keyed by a
 * base type, EpicWinPopupProvider and MultiSceneIconWithValuesProvider, so lookups of those types
 * get the Game175 subclasses. Once created, the controller hooks itself onto existing
 * state-machine states.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game100;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using Pulse.Fsm;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175
{
    public class Game175SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        #region Private Fields

        private readonly IHierarchicContentManager _contentManager;
        private readonly ExtendedSlotGameParams _gameParams;
        /// <summary>
        /// Only its TriggerHandler is read, and it is passed to the epic-win popup factory.
        /// </summary>
        private ILobbyFacade _lobbyFacade;

        #endregion

        #region Lifecycle

        public Game175SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
        {
            _contentManager = contentManager;
            _gameParams = slotGameParams;
            _lobbyFacade = lobbyFacade;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// These types are created at startup, so the controller's subscriptions exist before the
        /// first state is entered.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            // The collect component is listed beside the controller because the controller's
            // constructor resolves it from the container.
            return new[] { typeof(Game175SlotController), typeof(Game175CollectComponent), typeof(FakeReelReplacerProvider)};
        }

        public ReusableComponent[] GetExtensionComponents()
        {
            // The MultiSceneIconWithValuesProvider entry must build the Game175 subclass. The
            // controller casts the resolved provider to that subclass and sets CurrentMultiplier
            // on it, so any other provider leaves it with null.
            return new[]
            {
                new ReusableComponent(typeof(EpicWinPopupProvider), c => new Game175ExtendedEpicWinPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("slot/big_win.zip"),_lobbyFacade.TriggerHandler,"scene_mobile.scene", "sound.scene", true, false, new List<string>{"CollectProgress"}, false)),
                new ReusableComponent(typeof(Game175SlotController), c =>  new Game175SlotController(c)),
                new ReusableComponent(typeof(Game175CollectComponent), c =>  new Game175CollectComponent(c)),
                new ReusableComponent(typeof(MultiSceneIconWithValuesProvider), c => new Game175ExtendedMultiSceneIconWithValuesProvider(c))
            };
        }

        /// <summary>
        /// Adds no extra transitions; the extension only hooks into existing states.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // The list is empty, not null.
            return new List<StateMachineTransition<ISpinResponse>>(); 
        }

        #endregion
    }
}
