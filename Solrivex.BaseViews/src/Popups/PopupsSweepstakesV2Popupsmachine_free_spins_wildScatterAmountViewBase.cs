/*
 * Wraps a loaded scene tree as a view node whose text node named "value" is reachable through
 * Value. Building fails with ViewVerificationException if the node is absent.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsSweepstakesV2Popupsmachine_free_spins_wildScatterAmountViewBase : Node
	{	
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2Popupsmachine_free_spins_wildScatterAmountViewBase", null);
	
		#region SceneRoot
		protected Node _root;
		public Node SceneRoot
		{
			get { return _root; }
		}
		#endregion

		#region Value
		protected BitmapTextNode _value;
		public BitmapTextNode Value
		{
			get { return _value; }
		}
		#endregion

		/// <summary>
		/// The wrapper shares root's Game and ContentManager and takes over its BoundingRect. Root
		/// becomes a child before the named lookup in InitializeComponent runs.
		/// </summary>
		public PopupsSweepstakesV2Popupsmachine_free_spins_wildScatterAmountViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
		
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}
		
		/// <summary>
		/// Only writes a trace entry and defers to the base. No view state is set up or torn down
		/// in this pair of overrides.
		/// </summary>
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
		/// Throws when "value" is not found, so a constructed instance always carries a resolved
		/// Value unless a subclass replaces _value.
		/// </summary>
		void InitializeComponent(Node root) 
		{
			_root = root;
		
			_value = _root.BfSearch<BitmapTextNode>("value");
			if(_value == null) throw new ViewVerificationException("Can not find field _value");
		}
	}
}
