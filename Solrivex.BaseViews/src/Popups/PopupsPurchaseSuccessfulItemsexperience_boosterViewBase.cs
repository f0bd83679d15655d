/*
 * Wraps a loaded scene node as a popup view that exposes four of its text nodes by name. The
 * constructor copies root's bounds, adds root as this node's child and stores it. It then looks up
 * durationInSeconds, count, formatMinutes and formatHours beneath it, and the first one missing
 * throws ViewVerificationException. The lifecycle overrides add only trace logging.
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
	/// View with four required text nodes: durationInSeconds, count, formatMinutes and formatHours.
	/// </summary>
	public class PopupsPurchaseSuccessfulItemsexperience_boosterViewBase: Node
	{
		/// <summary>
		/// One logger shared by all instances of this class.
		/// </summary>
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemsexperience_boosterViewBase");        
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
		/// <summary>
		/// The protected fields let a subclass replace a node, while the public properties expose
		/// them read-only.
		/// </summary>
		protected BitmapTextNode _durationInSeconds;
		public Pulse.Scene.BitmapTextNode DurationInSeconds
		{
			get
			{
				return _durationInSeconds;
			}
		}
		protected BitmapTextNode _count;
		public Pulse.Scene.BitmapTextNode Count
		{
			get
			{
				return _count;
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
		/// <summary>
		/// root.Game and root.ContentManager are read before the body runs, so a null root fails
		/// with NullReferenceException.
		/// </summary>
		public PopupsPurchaseSuccessfulItemsexperience_boosterViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{   
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;            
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
		/// All four names are required, including both format nodes. The first name not found
		/// throws, so the constructor never returns a view with an unset field.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			
			_durationInSeconds = _root.BfSearch<Pulse.Scene.BitmapTextNode>("durationInSeconds");
            if (_durationInSeconds == null) throw new ViewVerificationException("Can not find field _durationInSeconds");
			_count = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
            if (_count == null) throw new ViewVerificationException("Can not find field _count");
			_formatMinutes = _root.BfSearch<Pulse.Scene.BitmapTextNode>("formatMinutes");
            if (_formatMinutes == null) throw new ViewVerificationException("Can not find field _formatMinutes");
			_formatHours = _root.BfSearch<Pulse.Scene.BitmapTextNode>("formatHours");
            if (_formatHours == null) throw new ViewVerificationException("Can not find field _formatHours");
		}
	}
}
