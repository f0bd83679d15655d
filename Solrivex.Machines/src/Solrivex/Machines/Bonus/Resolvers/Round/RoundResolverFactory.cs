/*
 * Hands out one round message resolver per type string, creating it on first request and returning
 * the cached instance afterwards.
 */
using Solrivex.Machines.Bonus.Interface;
using System.Collections.Generic;

namespace Solrivex.Machines.Bonus.Resolvers.Round
{
	public class RoundResolverFactory
	{
		private readonly Dictionary<string, IRoundMessageResolver> _resolvers = new Dictionary<string, IRoundMessageResolver>();

		public IRoundMessageResolver Resolver(string type = "default")
		{
			if (_resolvers.ContainsKey(type))
			{
				return _resolvers[type];
			}

			IRoundMessageResolver resolver = null;
			switch (type)
			{
				case "T4":
					resolver = new PickUntilFailRoundResolver();
					break;
				case "T4FS":
					resolver = new PickUntilFailWithFsRoundResolver();
					break;
				case "C":
					resolver = new CollectSymbolsRoundResolver();
					break;
				case "infinite":
					resolver = new InfiniteRoundResolver();
					break;
				case "WOF":
					resolver = new PaytableRoundResolver();
					break;
				// Any unrecognised type, including "default", gets a DefaultRoundResolver cached
				// under that type's own key, so each distinct unknown string gets its own
				// instance.
				default:
					resolver = new DefaultRoundResolver();
					break;
			}
			_resolvers.Add(type, resolver);
			return resolver;
		}

	}
}
