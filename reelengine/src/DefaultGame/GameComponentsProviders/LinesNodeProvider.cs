/*
 * Creates the lines node, gives it a line texture, and attaches it under the slot scene's lines
 * holder.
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
	public class LinesNodeProvider : GameComponentProvider, ILinesNodeProvider
	{
		public LinesNodeProvider(Pulse.ServiceContainer c) : base(c)
		{
			var gameresProvider = c.GetService<IGameResourcesProvider>();
			var slotGame = c.GetService<ISlotGame>();
			var contentManagerProvider = c.GetService<ISlotContentManagerProvider>();
			var game = slotGame.Game;

			var configContentManager = contentManagerProvider.GetConfigContentManager();
			var fullscreenCommonRes = contentManagerProvider.GetRootContentManager().GetById("slotsCommon.zip");
            // commonLine is null when the root content manager has no slotsCommon.zip entry.
            var commonLine = fullscreenCommonRes?.Load<Texture2D>("line.png");

			LinesNode linesNode = new LinesNode(game);
			// The game's own line.png in the config content manager takes precedence, and the
			// common texture is used only when that load returns null.
			Texture2D gameLine = configContentManager.Load<Texture2D>("line.png") ?? commonLine;
			linesNode.Texture = gameLine;

			Node linesHolder = gameresProvider.LinesHolder;
			linesHolder.AddChild(linesNode);
			LinesNode = linesNode;
		}
		
		public ILinesNode LinesNode { get; private set; }
	}
}
