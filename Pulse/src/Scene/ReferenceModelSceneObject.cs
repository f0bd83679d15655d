/*
 * Publishes this node's transform model in slot 1 of a reused custom model collection. The
 * incoming models are copied in first, so the caller's collection itself is not modified.
 */
using Pulse.Components;
using Pulse.Content;

namespace Pulse.Scene {
	public class ReferenceModelSceneObject : Node {
		private readonly ModelCollection _customModels;

		public ReferenceModelSceneObject (Game game, IContentManager contentManager) : base(game, contentManager) {
			_customModels = new ModelCollection();
		}

		protected override ModelCollection ProcessCustomModels (ModelCollection customModels) {
			_customModels.CopyFrom(customModels);
            _customModels.SetModel(1, TransformModel);
            return _customModels;
		}
	}
}
