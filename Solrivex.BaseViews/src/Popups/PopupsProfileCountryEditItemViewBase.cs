/*
 * Wraps a loaded scene tree for one country edit item, adding the root as a child with the same
 * bounding rect and exposing its BitmapTextNode named "Text". Construction throws
 * ViewVerificationException when that node is missing.
 */
using MetroLog; 
using Pulse; 
using Pulse.Components; 
using Pulse.Events; 
using Pulse.Input; 
using Pulse.Scene; 

namespace Solrivex.BaseViews.Popups
{
	public class PopupsProfileCountryEditItemViewBase : Node
	{
		protected Node _root;
		protected BitmapTextNode _text;

		public Node SceneRoot
		{
			get
			{
				return _root;
			}
		}

		public BitmapTextNode Text
		{
			get
			{
				return _text;
			}
		}


		public PopupsProfileCountryEditItemViewBase( Node root ):base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);

			InitializeComponent(root);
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
		/// Searches from root by name for the single node this wrapper needs.
		/// </summary>
		private void InitializeComponent( Node root )
		{
			this._root = root;
			this._text = root.BfSearch<BitmapTextNode>("Text");
			if( this._text == null ) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _text");
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileCountryEditItemViewBase");
	}

}
