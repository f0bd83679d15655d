/*
 * Builds the lines model from two polyline sheets in the slot content manager, a line width read
 * from the scene, and the game's group count.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Scene;
using reelengine.pcl;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
	public class LinesModelProvider : GameComponentProvider, ILinesModelProvider
	{
		public LinesModelProvider(Pulse.ServiceContainer c, ISlotContentManagerProvider contentManagerProvider) : base(c)
		{
			var slotGame = c.GetService<ISlotGame>();
			var gameParams = slotGame.GameParams;
			var lineWidthNode = slotGame.GameNode.FindById("line_width");
			// The width comes from the line_width node's bounding width, and 8 is used when that
			// node is missing or has zero width.
			int lineWidth = 8;
			if (null != lineWidthNode && 0 != lineWidthNode.BoundingRect.Width)
				lineWidth = lineWidthNode.BoundingRect.Width;
			var contentManager = contentManagerProvider.GetSlotContentManager();
			var polylineSheet = contentManager.Load<PolylineSheet>("polylineSheet.json");
			var symbolsBoundsPolylineSheet = contentManager.Load<PolylineSheet>("symbolsBounds.json");
			// If either sheet fails to load, LinesModel stays null.
			if (null != polylineSheet && null != symbolsBoundsPolylineSheet)
			LinesModel = new LinesModel(polylineSheet, symbolsBoundsPolylineSheet, lineWidth, gameParams.GroupsCount);
		}
		
		public ILinesModel LinesModel { get; private set; }
	}
}
