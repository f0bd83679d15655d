/*
 * Wraps a given scene node as a child view that takes that node's bounds, and during construction
 * finds the descendant text node named BenefitText, throwing if it is missing so a broken layout
 * fails at once.
 */
using System.Diagnostics;
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.BaseViews
{
    public class bonusWheelBenefitViewBase : Node
    {
    	private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("bonusWheelBenefitViewBase", null);

    	protected Node				_root;
    	protected BitmapTextNode	_benefitText;

		public bonusWheelBenefitViewBase(Node root) : base(root.Game, root.ContentManager)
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
    	private void InitializeComponent (Node root)
    	{
    		_root = root;

			// The lookup starts at the wrapped root, so the text node must sit inside the subtree
			// passed to the constructor.
			_benefitText = _root.BfSearch<BitmapTextNode>("BenefitText");
			if (null == _benefitText) throw new ViewVerificationException("Can not find field _benefitText");
		}
	}
}
