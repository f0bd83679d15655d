/*
 * Supplies the tweened node animations. Show and hide scale a child between 0 and 1 inside a
 * centred wrapper node. Replace first moves the new child by minus the parent's projection height,
 * then shifts both children by that height. Each class supplies CreateAction plus its tree steps,
 * and NodeAnimationBase.Play runs them in the order prepare, tween, restore. Show leaves the child
 * attached; hide removes it with Dispose, or with Remove in the non-disposable variant.
 */
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Solrivex.Common.Util;

namespace Solrivex.Common.View.Animations
{
	public class DefaultAnimationFactory : IAnimationFactory
	{
		public IAnimation CreateShowAnimation(Node parent, Node child)
		{
			return new DefaultShowAnimation(parent, child);
		}

		public IAnimation CreateHideAnimation(Node parent, Node child)
		{
			return new DefaultHideAnimation(parent, child);
		}

		public IAnimation CreateReplaceAnimation(Node parent, Node oldChild, Node newChild)
		{
			return new DefaultReplaceAnimation(parent, oldChild, newChild);
		}
	}

	public class DefaultShowAnimation : ShowHideAnimationBase
	{
		public DefaultShowAnimation(Node parent, Node child) : base(parent, child)
		{
		}

		/// <summary>
		/// Scale goes from 0 to 1 over a duration of 500 with elastic ease-out timing; the base
		/// class puts the wrapper's origin at the projection centre, so the child grows from the
		/// middle.
		/// </summary>
		protected override AbstractAction CreateAction()
		{
			return AnimationActions.LinearInterpolation(500, 0f, 1f, (f) =>
			{
				AnimationSceneObject.TransformModel.Scale = new Vector2D(f, f);
			},
			Pulse.Tweeners.Elastic.EaseOutOnUnitInterval);
		}

		/// <summary>
		/// Because the child was not under the parent when prepared, RestoreTree has just detached
		/// it, so adding it here is what leaves it shown.
		/// </summary>
		protected override void AfterRestore()
		{
			Parent.AddChild(Child);
		}
	}

	public class DefaultHideAnimation : ShowHideAnimationBase
	{
		public DefaultHideAnimation(Node parent, Node child) : base(parent, child)
		{
		}

		/// <summary>
		/// Mirror of the show tween: scale goes from 1 to 0 with the same duration and easing.
		/// </summary>
		protected override AbstractAction CreateAction()
		{
			return AnimationActions.LinearInterpolation(500, 1f, 0f, (f) =>
			{
				AnimationSceneObject.TransformModel.Scale = new Vector2D(f, f);
			},
			Pulse.Tweeners.Elastic.EaseOutOnUnitInterval);
		}

		/// <summary>
		/// Because the child was under the parent when prepared, RestoreTree has just re-attached
		/// it; this removal with Dispose takes it away for good.
		/// </summary>
		protected override void AfterRestore()
		{
			Parent.RemoveChild(Child, ComponentRemoveMode.Dispose);
		}
	}

	public class NonDisposableHideAnimation : DefaultHideAnimation
	{
		public NonDisposableHideAnimation(Node parent, Node child) : base(parent, child)
		{
		}

		/// <summary>
		/// Same hide tween, but the child is only detached rather than disposed, so the same node
		/// can be added again later.
		/// </summary>
		protected override void AfterRestore()
		{
			Parent.RemoveChild(Child, ComponentRemoveMode.Remove);
		}
	}

	public class DefaultReplaceAnimation : NodeAnimationBase
	{
		public Node OldChild { get; private set; }
		public Node NewChild { get; private set; }

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ShowHideAnimationBase));

		public DefaultReplaceAnimation(Node parent, Node oldChild, Node newChild)
			: base(parent)
		{
			OldChild = oldChild;
			NewChild = newChild;
		}

		/// <summary>
		/// Play calls PrepareTree first, so newTop is captured already shifted. Example: height
		/// 768, old Y 0, new Y 0 gives a new Y of -768; f runs from 0 to 768 and ends with the new
		/// child at 0 and the old one at 768. No time function is passed, so progress is linear.
		/// Identical children get a zero-length empty action and nothing moves.
		/// </summary>
		protected override AbstractAction CreateAction()
		{
			if (NewChild == OldChild) return new EmptyIntervalAction(0);
			var parentBounding = Parent.RenderSupport.DefaultProjectionState.Description.ParallelProjection;

			var newTop = NewChild.TransformModel.Position.Y;
			var oldTop = OldChild.TransformModel.Position.Y;

			return AnimationActions.LinearInterpolation(500, 0, parentBounding.Height, (f) => {
				NewChild.TransformModel.Position = new Vector2D(NewChild.TransformModel.Position.X, newTop + f);
				OldChild.TransformModel.Position = new Vector2D(OldChild.TransformModel.Position.X, oldTop + f);
			});
		}

		/// <summary>
		/// Shifts the new child by minus one projection height and attaches it beside the old one
		/// before the tween starts; when both are the same node it only logs.
		/// </summary>
		public override void PrepareTree()
		{
			Log.Debug("Preparing tree for Parent({0};{1}), OldChild({2};{3}), NewChild({4},{5})", this.Parent.GetType(), this.Parent.Id, this.OldChild.GetType(), this.OldChild.Id, this.NewChild.GetType(), this.NewChild.Id);
			if (OldChild == NewChild) return;
			var parentBounding = Parent.RenderSupport.DefaultProjectionState.Description.ParallelProjection;
			NewChild.TransformModel.Position = new Vector2D(NewChild.TransformModel.Position.X, NewChild.TransformModel.Position.Y - parentBounding.Height);
			Parent.AddChild(NewChild);
			Log.Debug("Prepared tree for Parent({0};{1}), OldChild({2};{3}), NewChild({4},{5})", this.Parent.GetType(), this.Parent.Id, this.OldChild.GetType(), this.OldChild.Id, this.NewChild.GetType(), this.NewChild.Id);
		}

		/// <summary>
		/// Disposes the old child once the tween has moved it; the new child stays where the tween
		/// left it.
		/// </summary>
		public override void RestoreTree()
		{
			if(OldChild == NewChild) return;
			Log.Debug("Restoring tree for Parent({0};{1}), OldChild({2};{3}), NewChild({4},{5})", this.Parent.GetType(), this.Parent.Id, this.OldChild.GetType(), this.OldChild.Id, this.NewChild.GetType(), this.NewChild.Id);
			Parent.RemoveChild(OldChild, ComponentRemoveMode.Dispose);
			Log.Debug("Restored tree for Parent({0};{1}), OldChild({2};{3}), NewChild({4},{5})", this.Parent.GetType(), this.Parent.Id, this.OldChild.GetType(), this.OldChild.Id, this.NewChild.GetType(), this.NewChild.Id);
		}

		/// <summary>
		/// EnsureAnimationComplete polls this until neither child's transform model has dirty flags
		/// left.
		/// </summary>
		protected override bool AnimationComplete => NewChild.TransformModel.Dirty == TransformModel.DirtyFlags.None && OldChild.TransformModel.Dirty == TransformModel.DirtyFlags.None;
	}
}
