/*
 * Wraps a font scene node in a view node. The constructor copies the root's bounding rectangle,
 * adds the root as a child and uses BfSearch to find the TtfTextNode "ArialR_MTB". If that node is
 * missing it throws ViewVerificationException. The view sends no events.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using System;
using Solrivex.Common.View;
using Solrivex.Common.Controllers;

namespace Solrivex.BaseViews
{
	public class CommonFontsViewBase : Node
	{
		protected Node _root;
		protected TtfTextNode _arialR_MTB;
		
		public Node SceneRoot
		{
			get { return _root; }
		}
	
		public TtfTextNode ArialR_MTB
		{
			get { return _arialR_MTB; }
		}
		
		
		public CommonFontsViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor", null);
			
			BoundingRect = root.BoundingRect;
			AddChild(root);
			
			InitializeComponent(root);
		}
		
		
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize", null);
			base.OnInitialize();
		}
		
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize", null);
			base.OnDeinitialize();
		}
		
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CommonFontsViewBase");
		
		
		void InitializeComponent(Node root)
		{
			_root = root;
			
			_arialR_MTB = _root.BfSearch<TtfTextNode>("ArialR_MTB");
			if (_arialR_MTB == null)
				throw new ViewVerificationException("Can not find field _arialR_MTB");
		}
	}
}
