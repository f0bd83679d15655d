/*
 * Sound model that resolves two UI sound instances once, at construction. One is the fixed
 * paytable back-to-game click. The other is a feature sound whose name the caller passes in. Both
 * are read-only from outside afterward.
 */
using System;
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ServiceContainer = Pulse.ServiceContainer;

namespace Solrivex.Machines.Slots.Common
{
    public class UiSoundModel : AbstractSoundModel
    {
        public ISoundInstance PaytableClick { get; private set; }
        public ISoundInstance FeatureSound { get; private set; }
        
        public UiSoundModel(ServiceContainer container, String featureSoundName) : base(container)
        {
            PaytableClick = GetSoundInstance("paytable_backtogame");
            FeatureSound = GetSoundInstance(featureSoundName);
        }
    }
}
