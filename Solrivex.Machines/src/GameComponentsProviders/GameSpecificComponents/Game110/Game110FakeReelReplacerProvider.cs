/*
 * Reuses the base fake-reel replacer for Game110 but overrides NewIconsDependOnSpin with an empty
 * body, so that step does nothing here.
 */
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game110
{
    public class Game110FakeReelReplacerProvider : FakeReelReplacerProvider
    {
        public Game110FakeReelReplacerProvider(ServiceContainer container) : base(container)
        {
        }

        protected override void NewIconsDependOnSpin() { }
    }
}
