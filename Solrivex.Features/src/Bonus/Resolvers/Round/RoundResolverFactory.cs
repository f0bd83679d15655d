/*
 * Maps a bonus type code to its round message resolver. Each resolver is created on first request
 * and cached per factory instance, so later calls with the same code share one object. Unknown
 * codes, including the "default" argument, get a DefaultRoundResolver, which is cached under the
 * code that was asked for.
 */
using System.Collections.Generic;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.Bonus.Resolvers.Round;

namespace Solrivex.Features.Bonus.Resolvers.Round
{
	public class RoundResolverFactory
	{
		private readonly Dictionary<string, IRoundMessageResolver> _resolvers =
			new Dictionary<string, IRoundMessageResolver>();

		public virtual IRoundMessageResolver Resolver(string type = "default")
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
				case "infinite" :
					resolver = new InfiniteRoundResolver();
					break;
				case "WOF":
					resolver = new PaytableRoundResolver();
					break;
				case "CWOF":
					resolver = new CollectSymbolsRoundWithPaytableResolver();
					break;
				default:
					resolver = new DefaultRoundResolver();
					break;
			}
			_resolvers.Add(type, resolver);
			return resolver;
		}
	}
}
