/*
 * Keeps the base constructor's feature check and WaitRequest subscription but replaces the handler
 * with an empty one, so spun reels are never rewritten.
 */
using ReelEngine.NetAPI;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class StubFakeMultiReelReplacerProvider : FakeMultireelReplacerProvider
    {
        public StubFakeMultiReelReplacerProvider(ServiceContainer container)
            : base(container)
        {
        }

        protected override void NewIconsDependOnSpin()
        {
        }
    }
}
