/*
 * Wraps a loaded scene node as a popup view and resolves five named text nodes under it:
 * durationInSeconds, days, value, formatMinutes and formatHours. The constructor copies root's
 * bounds, attaches root as a child, stores it in _root and then runs the lookups, so SceneRoot is
 * set before any node is searched. A missing node throws ViewVerificationException out of the
 * constructor. The initialize and deinitialize overrides only log a trace line and defer to the
 * base class.
 */
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Events;
using MetroLog;
using MetroLog.Targets;
namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// View with five required text nodes. It has no state-event methods, so any variant switching
	/// has to go through the nodes themselves.
	/// </summary>
	public class PopupsPurchaseSuccessfulItemsexperience_booster_free_periodViewBase: Node
	{
		/// <summary>
		/// Logger named after the class, shared by every instance.
		/// </summary>
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemsexperience_booster_free_periodViewBase");        
		protected Node _root;
		///<summary>
		/// root of the scene
		///</summary>
		public Pulse.Scene.Node SceneRoot
		{
			get
			{
				return _root;
			}
		}
		protected BitmapTextNode _durationInSeconds;
		public Pulse.Scene.BitmapTextNode DurationInSeconds
		{
			get
			{
				return _durationInSeconds;
			}
		}
		protected BitmapTextNode _days;
		public Pulse.Scene.BitmapTextNode Days
		{
			get
			{
				return _days;
			}
		}
		protected BitmapTextNode _value;
		public Pulse.Scene.BitmapTextNode Value
		{
			get
			{
				return _value;
			}
		}
		protected BitmapTextNode _formatMinutes;
		public Pulse.Scene.BitmapTextNode FormatMinutes
		{
			get
			{
				return _formatMinutes;
			}
		}
		protected BitmapTextNode _formatHours;
		public Pulse.Scene.BitmapTextNode FormatHours
		{
			get
			{
				return _formatHours;
			}
		}
		public PopupsPurchaseSuccessfulItemsexperience_booster_free_periodViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{   
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;            
			// If a lookup later throws, root has already been added as a child of this partly
			// built node.
			this.AddChild(root);            
			this.InitializeComponent( root);
		}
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
		/// Lookups run against root in field order. A missing or wrongly typed node throws
		/// ViewVerificationException naming the field, not the scene name.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			
			_durationInSeconds = _root.BfSearch<Pulse.Scene.BitmapTextNode>("durationInSeconds");
            if (_durationInSeconds == null) throw new ViewVerificationException("Can not find field _durationInSeconds");
			_days = _root.BfSearch<Pulse.Scene.BitmapTextNode>("days");
            if (_days == null) throw new ViewVerificationException("Can not find field _days");
			_value = _root.BfSearch<Pulse.Scene.BitmapTextNode>("value");
            if (_value == null) throw new ViewVerificationException("Can not find field _value");
			_formatMinutes = _root.BfSearch<Pulse.Scene.BitmapTextNode>("formatMinutes");
            if (_formatMinutes == null) throw new ViewVerificationException("Can not find field _formatMinutes");
			_formatHours = _root.BfSearch<Pulse.Scene.BitmapTextNode>("formatHours");
            if (_formatHours == null) throw new ViewVerificationException("Can not find field _formatHours");
		}
	}
}
