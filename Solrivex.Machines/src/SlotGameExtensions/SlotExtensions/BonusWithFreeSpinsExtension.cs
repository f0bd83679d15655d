/*
 * Sets up a slot's bonus flow so that it runs through free spins. It declares two component types
 * the slot needs up front and gives factories that build free-spins-aware versions of them from
 * the constructor settings. It also adds two state machine transitions that lead into the free
 * spins state. The settings are stored once and read only when a factory runs.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.BonusComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.SlotGameExtensions.SlotExtensions
{
    /// <summary>
    /// extension to be added to slot with bonus options based on free spins feature flow
    /// adding the needed components for a flow
    /// initial bonus -> freespins -> substitute bonus if exists -> free spins -> end bonus
    /// freespins are played until bonus id state
    /// </summary>
    public class BonusWithFreeSpinsExtension : ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Free spins state names, passed as the last argument to NewBonusGameProvider.
        /// </summary>
        private readonly string[] _possibleFreeSpinsStates;

        private readonly bool _hideSlot;

        private readonly bool _hideHud;

        private readonly bool _needSharing;

        /// <summary>
        /// This and the next two fields may be null because of the constructor defaults; they are
        /// passed to the provider unchanged.
        /// </summary>
        private readonly List<string> _gameTypes;

        private readonly Dictionary<string, string> _gameTypeToBonusId;

        private readonly List<string> _externalSceneIds;

        public BonusWithFreeSpinsExtension
        (
            string[] possibleFreeSpinsStates, bool hideSlot = false,
            bool hideHud = false, bool needSharing = false,
            List<string> gameTypes = null, Dictionary<string, string> gameTypeToBonusId = null,
            List<string> externalSceneIds = null
        )
        {
            _gameTypes = gameTypes;
            _externalSceneIds = externalSceneIds;
            _gameTypeToBonusId = gameTypeToBonusId;
            _possibleFreeSpinsStates = possibleFreeSpinsStates;
            _hideSlot = hideSlot;
            _hideHud = hideHud;
            _needSharing = needSharing;
        }

        /// <summary>
        /// These two types are the same ones that GetExtensionComponents supplies factories for, so
        /// each required type has a matching implementation.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[] {typeof (IBonusExternalEventAsyncProcessor), typeof (BonusGameProvider)};
        }

        public ReusableComponent[] GetExtensionComponents()
        {
            // Each factory is a lambda that reads the fields only when it is called with the
            // component context c. A provider built from it therefore gets the settings given to
            // this extension's constructor.
            return new[]
            {
                new ReusableComponent
                (
                    typeof (IBonusExternalEventAsyncProcessor),
                    c => new BonusFreeSpinsPopupProcessor(c)
                ),
                new ReusableComponent
                (
                    typeof (BonusGameProvider),
                    c => new NewBonusGameProvider
                        (c, _hideSlot, _hideHud, _gameTypes, _externalSceneIds, _gameTypeToBonusId, true, _needSharing, false, _possibleFreeSpinsStates)
                )
            };
        }

        /// <summary>
        /// Both transitions end in FreeSpins: one starts from EndBonus and the other from
        /// EndScatter. Each is built from the source state s, the machine's RootState and r.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions
        (ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>
            {
                new StateMachineTransition<ISpinResponse>
                (
                    stateMachine.EndBonus, stateMachine.FreeSpins, (s, r) => new BonusToCustomFreeSpins<ISpinResponse>(s, stateMachine.RootState, r)
                ),
                new StateMachineTransition<ISpinResponse>
                (
                    stateMachine.EndScatter,
                    stateMachine.FreeSpins,
                    (s, r) => new ScatterToCustomFreeSpins<ISpinResponse>(s, stateMachine.RootState, r)
                )
            };
        }
    }
}
