/*
 * Pins its children to an edge or center of the default projection rectangle. It substitutes its
 * own transform model for the parent's when updating the base node. That model copies the parent's
 * world values but replaces the position with an aligned one. The model is recomputed only when
 * either the alignment or the parent's world state is dirty.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Renderers;

namespace Pulse.Scene {
	public class ScreenAlignmentNode : Node {
		private readonly TransformModel _model;
	
		private HAlignment	_hAlignment;
		private VAlignment	_vAlignment;
			
		public static readonly PropertyMap	PropertyMap = RegisterProperties(new PropertyMap());
	
		public override PropertyMap	GetPropertyMap () {
			return PropertyMap;
		}
		
		protected static PropertyMap	RegisterProperties (PropertyMap map) {
			map.Register<ScreenAlignmentNode, HAlignment>("HAlignment", (o,v) => o.HAlignment = v, (o) => o._hAlignment, HAlignment.None);
			map.Register<ScreenAlignmentNode, VAlignment>("VAlignment", (o,v) => o.VAlignment = v, (o) => o._vAlignment, VAlignment.None);
			return Node.RegisterProperties(map);
		}
			
		public ScreenAlignmentNode (Game game, IContentManager	manager) : base(game, manager) {
			_model = new TransformModel();
			// Computed once from the identity model, before any alignment has been assigned.
			_model.worldPosition = CalculateAlignment(RenderSupport.DefaultProjectionState.Description.ParallelProjection, TransformModel.Identity);
		}
			
		public HAlignment	HAlignment {
			get { return _hAlignment; }
			set { 	_hAlignment = value;
				// Marking the model dirty forces the position to be recomputed on the next Update,
				// even if the parent has not changed.
				_model.Dirty |= TransformModel.DirtyFlags.General;
			}
		}

		public VAlignment	VAlignment {
			get { return _vAlignment; }
			set { 	_vAlignment = value;
				_model.Dirty |= TransformModel.DirtyFlags.General;
			}
		}
			
		private Vector2D CalculateAlignment (RectangleF coordSystem, TransformModel parentModel) {
			var x = 0f;
			var y = 0f;

			switch (VAlignment) {
				case VAlignment.Top:
					y = coordSystem.Y;
					break;
				case VAlignment.Center:
					// The size is truncated and then halved. For example, Y 0 and Height 481.7
					// give (int)481 >> 1, so y is 240.
					y = coordSystem.Y + ((int)coordSystem.Height >> 1);
					break;
				case VAlignment.Bottom:
					// Bottom and Right land on the last pixel inside the rectangle: Y 0 and Height
					// 480 give 479.
					y = coordSystem.Y + coordSystem.Height - 1;
					break;
				case VAlignment.None:
					// None keeps the parent's world coordinate on this axis only, so one axis can
					// be aligned while the other follows the parent.
					y = parentModel.worldPosition.Y;
					break;
			}

			switch (HAlignment) {
				case HAlignment.Left:
					x = coordSystem.X;
					break;
				case HAlignment.Center:
					x = coordSystem.X + ((int)coordSystem.Width >> 1);
					break;
				case HAlignment.Right:
					x = coordSystem.X + coordSystem.Width - 1;
					break;
				case HAlignment.None:
					x = parentModel.worldPosition.X;
					break;
			}
			return new Vector2D(x, y);
		}
	
		public override void Update (GameTime time, TransformModel transformModel, ModelCollection customModels) {
			// Combines this node's own pending changes with the parent's world changes for this
			// frame.
			_model.WorldDirty = (byte)(_model.Dirty | transformModel.WorldDirty);

			if (_model.WorldDirty != TransformModel.DirtyFlags.None) {
				_model.worldTimeScale = transformModel.worldTimeScale;
				_model.worldColor  = transformModel.worldColor;
				_model.worldTransform = transformModel.worldTransform;
				_model.origin = transformModel.origin;
				_model.worldPosition = CalculateAlignment(RenderSupport.DefaultProjectionState.Description.ParallelProjection, transformModel);
				// Only the node's own Dirty is cleared. WorldDirty stays set through base.Update
				// for this frame.
				_model.Dirty = TransformModel.DirtyFlags.None;
			}
				
			base.Update(time, _model, customModels);
		}
	}
}
