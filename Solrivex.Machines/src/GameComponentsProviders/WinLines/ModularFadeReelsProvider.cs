/*
 * Reel fade provider whose fade nodes are all nodes with id fade_static_icons in the game node,
 * searched again each time FadeNodes is read.
 */
using Pulse;
using Pulse.Scene;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    internal class ModularFadeReelsProvider : FadeReelsProvider
    {
        public ModularFadeReelsProvider(ServiceContainer container, bool useFadeDuration = false): 
            base(container, useFadeDuration) { }

        public override List<Node> FadeNodes => Container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindAllById<Node>("fade_static_icons");
    }
}
