/*
 * Reports symbol id 14 as 13 to the inherited stop behaviour, so both symbols stop the same way.
 * Every other id from the base lookup passes through unchanged.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game186
{
    internal class Game186SingleSceneIconStopBehaviourProvider : Game115SingleSceneIconStopBehaviourProvider
    {
        public Game186SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container)
        {
        }

        protected override int GetSymbolId(int reel, int line)
        {
            int symbolId = base.GetSymbolId(reel, line);

            return symbolId == 14 ? 13 : symbolId;
        }
    }
}
