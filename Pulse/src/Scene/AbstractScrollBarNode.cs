using System;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Graphics;

namespace Pulse.Scene
{
	/// <summary>
	/// Scroll bar abstraction
	/// </summary>
	public abstract class AbstractScrollBarNode : Node, IScrollBar
	{
		private readonly ActionActivator _activator;
		private readonly Direction _direction;
		private AbstractAction _hideAction;
		/// <summary>
		/// Duration in the units InterpolateIntervalAction expects. It is read only when a scroll
		/// bar is built, so changing it affects only bars created afterwards.
		/// </summary>
		public static int DefaultHideAnimDuration = 330;

		private Size _viewPortSize;
		private Size _contentSize;

		/// <summary>
		/// Update position of scroll bar.
		/// Scroll bar, usually, depends on parent node. When content was scrolled, parent position changed.
		/// Parameter <paramref name="contentPosition"/> denotes how far was parent scrolled.
		/// </summary>
		/// <param name="contentPosition">Parent position relative to origin position.</param>
		public abstract void UpdatePosition(Vector2D contentPosition);

		/// <summary>
		/// Update sublcass specified parameters.
		/// </summary>
		/// <param name="scrollSliderSize">Size of scroll bar.</param>
		/// <param name="contentSize">Size of content.</param>
		/// <param name="viewPortSize">Size of parent.</param>
		protected abstract void UpdateScrollBarParams(Size scrollSliderSize, Size contentSize, Size viewPortSize);

		/// <summary>
		/// Crearte a new instance of scroll bar.
		/// </summary>
		/// <param name="game">Game.</param>
		/// <param name="manager">Manager to load resources</param>
		/// <param name="direction">Direction of scroll</param>
		protected AbstractScrollBarNode(Game game, IContentManager manager, Direction direction) : base(game, manager)
		{
			_direction = direction;
			_activator = new ActionActivator(game);

			HideAction = CreateDefaultHideAnimation(this, DefaultHideAnimDuration);
			Effect = new ColorModulation(RenderSupport);
		}
		public ScrollBarStyle Style { get; set; }

		private void SetInvisible()
		{
			Visible = false;
		}

		public Direction Direction
		{
			get { return _direction; }
		}

		/// <summary>
		/// Animation of hiding scroll bar.
		/// </summary>
		public AbstractAction HideAction
		{
			get { return _hideAction; }
			set
			{
				// Unhooks the old action so that action no longer hides this bar when it finishes.
				if (_hideAction != null) _hideAction.Done -= SetInvisible;
				_hideAction = value;
				if (_hideAction != null) _hideAction.Done += SetInvisible;
			}
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			// An empty bounding rectangle falls back to the parent's, which requires a parent by
			// initialization.
			if (BoundingRect.IsEmpty) BoundingRect = Parent.BoundingRect; 
			Visible = Style == ScrollBarStyle.AlwaysVisible;
		}

		/// <summary>
		/// Activate appearence animation - show scroll bar.
		/// </summary>
		public void Show()
		{
			if (Style == ScrollBarStyle.Auto && HasScrollingContent())
			{
				// A running hide animation is ended early so it cannot hide the bar after it is
				// shown again. Ending it may fire Done, which sets Visible to false; Visible is
				// set to true afterwards, so the bar stays shown.
				if (_activator.Action != null && !_activator.Action.IsDone)
				{
					_activator.End();
					_activator.Action = null;
				}
				Visible = true;
			}
		}

		/// <summary>
		/// Activate disappearence animation - hide scroll bar.
		/// </summary>
		public void Hide()
		{
			if (Style == ScrollBarStyle.Auto)
			{
				if (HideAction != null)
				{
					// The same action instance is reused for every hide, and when it finishes its
					// Done handler makes the bar invisible.
					_activator.Action = HideAction;
					_activator.Start();
				}
				else Visible = false;
			}
		}

		/// <summary>
		/// Updates sizes of content and parent.
		/// </summary>
		/// <param name="viewPortSize">size of parent</param>
		/// <param name="contentSize">size of content</param>
		public void UpdateSize(Size viewPortSize, Size contentSize)
		{
			_viewPortSize = viewPortSize;
			_contentSize = contentSize;
			// The bar is sized from the parent's current bounds, not from the viewport size passed
			// in.
			UpdateScrollBarParams(Parent.BoundingRect.Size, contentSize, viewPortSize);
			if (Style == ScrollBarStyle.DependsContent)
				Visible = HasScrollingContent();
		}

		protected void Update()
		{
			UpdateScrollBarParams(Parent.BoundingRect.Size, _contentSize, _viewPortSize);	
		}

		protected bool HasScrollingContent()
		{
			bool horizontal = _direction == Direction.Horizontal;
			var viewPortLength = horizontal ? _viewPortSize.Width : _viewPortSize.Height;
			var contentLength = horizontal ? _contentSize.Width : _contentSize.Height;
			// The bar counts as needed only when the content is strictly longer than the viewport
			// along the scroll axis. Equal lengths mean nothing to scroll.
			return contentLength > viewPortLength;
		}

		/// <summary>
		/// Create default hide animation.
		/// </summary>
		/// <param name="node">Object to animate.</param>
		/// <param name="duration">Animation duration.</param>
		/// <returns>Action performig a hide animation.</returns>
		public static InterpolateIntervalAction<Color> CreateDefaultHideAnimation(Node node, int duration)
		{
			var oldColor = Color.White;
			var action = new InterpolateIntervalAction<Color>()
			.WithParameters(
					duration,
					oldColor,
					new Color(oldColor.R, oldColor.G, oldColor.B, 0),
					Color.LinearInterpolation,
					v => { node.TransformModel.Color = v; });
			// Restores full opacity when the fade finishes, so a later Show displays the bar
			// normally. The node is hidden by that point.
			action.Done += () => { node.TransformModel.Color = oldColor; };
			return action;
		}
	}
}
