/*
 * Defines slot extensions that declare required types and supply reusable components. The generic
 * variant also registers transitions on an extended state machine typed by a spin response and
 * returns them as a list.
 */
namespace Solrivex.Machines.Slots.SlotGameExtensions
{
    using System;
    using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
    using ReelEngine.NetAPI;

    public interface ISlotExtension
    {
        Type[] GetInitialRequiredTypes();

        ReusableComponent[] GetExtensionComponents();
    }

    public interface ISlotExtensionWithStateMachine<TResponse> : ISlotExtension
        where TResponse : ISpinResponse
    {
        System.Collections.Generic.List<StateMachineTransition<TResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<TResponse> stateMachine);
    }
}
