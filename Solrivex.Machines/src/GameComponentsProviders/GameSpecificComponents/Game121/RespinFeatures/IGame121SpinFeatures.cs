/*
 * Game 121 respin contract. One call turns a list of special symbol groups into an action, and
 * another gives the action that stops the feature. The enum names three trigger kinds: stop,
 * animation and beginning free spins.
 */
using System.Collections.Generic;
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121.RespinFeatures
{
    public interface  Game121IFeatures
    {
        AbstractAction ProcessFeature(IList<SpecialSymbolGroup> specGroups);
        AbstractAction StopFeature();
    }
    
    public enum Game121TriggerAction
    {
        STOP,
        ANIMATION,
        BEGINFREESPINS
    }
}
