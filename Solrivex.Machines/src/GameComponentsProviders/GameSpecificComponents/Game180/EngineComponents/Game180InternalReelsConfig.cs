/*
 * Enlarges every reel's symbol size by the gap between the first two icon holders in the scene, so
 * row math steps across the gap as well. Slot sizes are rebuilt from the enlarged sizes, and the
 * base sizes stay reachable through OriginalSymbolSizeByReel.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents
{
	public class Game180InternalReelsConfig : InternalReelsConfig
	{
		public Game180InternalReelsConfig(IReelsConfig config, IGameResourcesProvider gameResourcesProvider) : base(config)
		{
			var node = gameResourcesProvider.SlotIconsHolder;
			var frstSymbol = node.FindById("icon_holder_0_0");
			var scndSymbol = node.FindById("icon_holder_0_1");
			// Only reel 0's holders and symbol size are measured, and the result is applied to
			// every reel. For example, holder Y values of 0 and 110 with a height of 100 give -(0
			// - 110 + 100) = 10, so each step becomes 110.
			var spaceBetweenLines = new Vector2D(0, -(frstSymbol.TransformModel.Position.Y - scndSymbol.TransformModel.Position.Y + base.SymbolSizeByReel[0].Y));
			AdditionalHeight = (int)spaceBetweenLines.Y;
			SymbolSizeByReel = base.SymbolSizeByReel.Select(symbolSize => symbolSize + spaceBetweenLines).ToList();
			
		    SlotSizeByReel = new List<Vector2D>();

		    for (var i = 0; i < ReelCount; i++)
		    {
			    // Width is symbol width × ReelCount and height is symbol height × the number of
			    // visible rows.
			    SlotSizeByReel.Add(new Vector2D(SymbolSizeByReel[i].X*ReelCount, SymbolSizeByReel[i].Y*(LineCount-AdditionalLines))); 
		    }
		}

		public int AdditionalHeight { get; }

		public override List<Vector2D> SymbolSizeByReel { get; }

		public override List<Vector2D> SlotSizeByReel { get; }

		public List<Vector2D> OriginalSymbolSizeByReel => base.SymbolSizeByReel;
	}
}
