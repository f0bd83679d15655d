/*
 * Wraps a given root node, which must be a ButtonNode, copying its bounds and adding it as a
 * child. Root clicks pass through the virtual OnRootClicked to the public RootClicked event. The
 * Root_ methods send the string events "dis" or "up" to the root's state machine, via
 * ContextMarshaller with the Game or, when a Sync variant gets marshal false, directly. Dispose
 * detaches the click handler added at construction.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupspageIndicatorViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupspageIndicatorViewBase>();

        #region Node accessors and event declarations
        protected ButtonNode _root;
		public ButtonNode SceneRoot
		{
			get { return _root; }
		}

		public event System.Action RootClicked;
        #endregion

        #region Constructors
		/// <summary>
		/// The base Node takes root's Game and ContentManager, and root is added as a child before
		/// InitializeComponent casts it.
		/// </summary>
		public PopupsPopupspageIndicatorViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			this.AddChild(root);
			InitializeComponent(root);
		}
        #endregion

        #region Initialization and deinitialization
        protected override void OnInitialize()
        {
			Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
			Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

		/// <summary>
		/// The cast throws InvalidCastException if root is not a ButtonNode, after root has already
		/// been added as a child.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = (ButtonNode) root;
			_root.Clicked += OnRootClicked;
		}
        #endregion

        #region Mapped event handlers, handling marshalling of events

		public void Root_dis()
		{
            Log.Info("Sending event Root dis");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("dis")));

		}

		/// <summary>
		/// With marshal true this uses Marshal rather than MarshalAsync; with false it sends
		/// directly and logs nothing.
		/// </summary>
		public void Root_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Root dis");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void Root_up()
		{
            Log.Info("Sending event Root up");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("up")));

		}

		public void Root_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Root up");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Default handler for the <see cref="RootClicked" /> event.
		/// </summary>
		protected virtual void OnRootClicked()
		{
			Log.Info("RootClicked");

			// Skips the call when nothing is subscribed, which would otherwise throw
			// NullReferenceException.
			if (null != RootClicked)
			{
				RootClicked();
			}
		}

		#endregion

		#region Disposal
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Removes the handler added in InitializeComponent so root clicks no longer reach this
			// view.
			if (null != _root) _root.Clicked -= OnRootClicked;
			base.Dispose(disposing);
		}
		#endregion
    }
}
