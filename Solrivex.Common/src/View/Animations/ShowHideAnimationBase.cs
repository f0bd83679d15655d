/*
 * Runs show and hide tweens on a temporary wrapper node. PrepareTree moves the child under a new
 * node centred on the projection and attaches that node to the parent, and the subclass tween
 * scales the wrapper. RestoreTree then disposes the wrapper and puts the child back as PrepareTree
 * found it. AfterRestore lets a subclass add or remove the child for the final state.
 */
using Pulse.Scene;
using MetroLog;
using Pulse;

namespace Solrivex.Common.View.Animations
{
	public abstract class ShowHideAnimationBase : NodeAnimationBase
	{
		public Node Child { get; private set; }
		/// <summary>
		/// Created fresh in each PrepareTree and disposed in RestoreTree; subclasses tween its
		/// scale.
		/// </summary>
		protected Node AnimationSceneObject;
		private bool _shouldAdd;
		private bool _shoudRemove;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ShowHideAnimationBase));

		protected ShowHideAnimationBase(Node parent, Node child)
			: base(parent)
		{
			Child = child;
		}

		public override void PrepareTree()
		{
			Log.Debug("Preparing tree for Parent({0},{1}), Child({2},{3})", this.Parent.GetType(), this.Parent.Id, this.Child.GetType(), Child.Id);
			// A child already under the parent is detached and flagged to be re-added; any other
			// child is flagged to be removed after the tween.
			if(Child.Parent == Parent)
			{
				Parent.RemoveChild(Child, ComponentRemoveMode.Remove);
				_shouldAdd = true;
			}
			else
			{
				_shoudRemove = true;
			}
			var parentBounding = Child.RenderSupport.DefaultProjectionState.Description.ParallelProjection;	
			AnimationSceneObject = new Node(Child.Game, Child.ContentManager);
			AnimationSceneObject.Id = "AnimationSceneObject";
			AnimationSceneObject.DrawOrder = Child.DrawOrder;
			// Origin and position both sit at the projection's centre, so scaling pivots about the
			// middle. Example: X 0, Y 0, width 1024 and height 768 give (512, 384).
			AnimationSceneObject.TransformModel.Origin = new Vector2D(parentBounding.X + parentBounding.Width / 2, parentBounding.Y + parentBounding.Height / 2);
			AnimationSceneObject.TransformModel.Position = AnimationSceneObject.TransformModel.Origin;
			AnimationSceneObject.AddChild(Child);
			Parent.AddChild(AnimationSceneObject);
		}

		public override void RestoreTree()
		{
			Log.Debug("Restoring tree for Parent({0},{1}), Child({2},{3})", this.Parent.GetType(), this.Parent.Id, this.Child.GetType(), Child.Id);
			// The child is detached with Remove, not Dispose, so only the wrapper is disposed.
			AnimationSceneObject.RemoveChild(Child, ComponentRemoveMode.Remove);
			Parent.RemoveChild(AnimationSceneObject, ComponentRemoveMode.Dispose);
			if(_shouldAdd)
			{
				Parent.AddChild(Child);
			}
			if(_shoudRemove)
			{
				Parent.RemoveChild(Child, ComponentRemoveMode.Remove);
			}
			AfterRestore();
		}

		protected override bool AnimationComplete => AnimationSceneObject.TransformModel.Dirty == TransformModel.DirtyFlags.None;

		protected virtual void AfterRestore()
		{
		}
	}
}
