/*
 * Hands the node's render target to an assigned texture output once base initialization has run.
 * Output must be assigned before initialization for it to receive the target.
 */
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Scene.Output;

namespace Pulse.Scene {
	public class RenderTargetOutputNode : RenderTargetNode, IOutputHolder<Texture2D> {
		public RenderTargetOutputNode (Game game, IContentManager manager) : base(game, manager) {}

		protected override void OnInitialize () {
			base.OnInitialize();

			if (Output != null)
				Output.SetData(RenderTarget);
		}
	
		public IOutput<Texture2D> Output {
			get;  set;
		}
	}
}
