/*
 * Overrides resolver lookup so that every request, whatever type it asks for, returns the base
 * factory's "WOF" resolver.
 */
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.Bonus.Resolvers.Round;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136
{
    
    internal class Game136RoundResolverFactory : RoundResolverFactory
    {
        public override IRoundMessageResolver Resolver(string type = "default")
        {
            return base.Resolver("WOF");
        }

    }
}
