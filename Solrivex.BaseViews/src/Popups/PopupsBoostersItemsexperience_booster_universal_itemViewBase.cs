/*
 * Adopts a scene node as its child and resolves three named BitmapTextNode descendants through
 * BfSearch on that root, each published by a getter. The lookups run inside the constructor, so a
 * view only exists when all three text nodes were found.
 */
namespace Solrivex.BaseViews.Popups {
	using Solrivex.BaseViews;
	using Solrivex.Common.View;
	using MetroLog;
	using Pulse;
	using Pulse.Components;
	using Pulse.Scene;
	using Pulse.Events;

	
	public class PopupsBoostersItemsexperience_booster_universal_itemViewBase:Node {
		protected Node _root;
		protected BitmapTextNode _formatMinutes;
		protected BitmapTextNode _formatHours;
		protected BitmapTextNode _durationInSeconds;
		public Node SceneRoot => this._root;
		public BitmapTextNode FormatMinutes => this._formatMinutes;
		public BitmapTextNode FormatHours => this._formatHours;
		public BitmapTextNode DurationInSeconds => this._durationInSeconds;
	
		private static readonly ILogger	 Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBoostersItemsexperience_booster_universal_itemViewBase");
	
		public PopupsBoostersItemsexperience_booster_universal_itemViewBase(Node root) : base( root.Game, root.ContentManager) {
			Log.Trace("Constructor");
	
			BoundingRect = root.BoundingRect;
			this.AddChild(root);	
			InitializeComponent(root);
		}
	
		protected override void OnInitialize() {
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
	
		protected override void OnDeinitialize() {
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
			
		/// <summary>
		/// A null result for formatMinutes, formatHours or durationInSeconds throws
		/// ViewVerificationException, naming the field; later lookups are then skipped.
		/// </summary>
		private void InitializeComponent(Node root) {
			this._root = root;
			this._formatMinutes = this._root.BfSearch<BitmapTextNode>("formatMinutes");
			if ( this._formatMinutes == null)	{
				throw new ViewVerificationException("Can not find field _formatMinutes");
			}
			this._formatHours = this._root.BfSearch<BitmapTextNode>("formatHours");
			if ( this._formatHours == null)	{
				throw new ViewVerificationException("Can not find field _formatHours");
			}
			this._durationInSeconds = this._root.BfSearch<BitmapTextNode>("durationInSeconds");
			if ( this._durationInSeconds == null)	{
				throw new ViewVerificationException("Can not find field _durationInSeconds");
			}
		}
	}
}
