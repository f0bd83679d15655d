/*
 * Wraps a loaded scene node as a popup view and finds the "BenefitText" bitmap text node it needs
 * when constructed. SceneRoot and BenefitText expose the two nodes.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsVIPpopupextraCoinsBenefitViewBase : Pulse.Scene.Node	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsVIPpopupextraCoinsBenefitViewBase");
		
		
		
		
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.BitmapTextNode _benefitText;

		public Pulse.Scene.Node SceneRoot
		{ 
			get => _root;
		}
		public Pulse.Scene.BitmapTextNode BenefitText
		{ 
			get => _benefitText;
		}

		public PopupsVIPpopupextraCoinsBenefitViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			
			AddChild(root);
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
		/// Assigns _root before searching it. If no "BenefitText" node is found,
		/// ViewVerificationException is thrown, so a constructed instance never has a null
		/// BenefitText.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_benefitText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("BenefitText");
			if(_benefitText == null) throw new ViewVerificationException("Can not find field _benefitText");
		}

		
	}
}
