/*
 * Configures the substitute-icon base with one item, SubstituteIconItem(16, 3, 1, 1), the marker
 * ReplaceSymbol and the substitute state anim_2. All behaviour comes from the base.
 */
using System.Collections.Generic;
using Pulse;
using Solrivex.Machines.Slots.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game49
{
	public class Game49CollectSubstituteIconProvider : SubstituteIconProvider
	{
		private const string SpecGroupType = "ReplaceSymbol";

		public Game49CollectSubstituteIconProvider(ServiceContainer container)
			: base(container,
			       new List<SubstituteIconItem>
			       {
				       new SubstituteIconItem(16, 3, 1, 1)
			       },
			       marker: SpecGroupType,
			       substituteStateName: "anim_2")
		{
		}
	}
}
