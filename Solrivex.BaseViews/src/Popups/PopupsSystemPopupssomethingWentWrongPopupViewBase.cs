/*
 * Wraps a loaded scene tree as a view node with one button named okBtn, whose Clicked is forwarded
 * as the okBtnClicked event. Construction fails with ViewVerificationException if the button is
 * absent. Clicks are logged at Info level before subscribers run, and Dispose detaches the handler
 * before base disposal.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Components;
using System;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsSystemPopupssomethingWentWrongPopupViewBase : Node
	{	
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSystemPopupssomethingWentWrongPopupViewBase", null);
	
		#region SceneRoot
		protected Node _root;
		public Node SceneRoot
		{
			get { return _root; }
		}
		#endregion

		#region OkBtn
		protected ButtonNode _okBtn;
		public ButtonNode OkBtn
		{
			get { return _okBtn; }
		}
		#endregion

		/// <summary>
		/// Raised from OnokBtnClicked after logging. A click with no subscriber is only logged.
		/// </summary>
		public event Action okBtnClicked;

		/// <summary>
		/// Takes root's Game, ContentManager and BoundingRect, adds root as a child, then resolves
		/// okBtn from it.
		/// </summary>
		public PopupsSystemPopupssomethingWentWrongPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// The lookup is checked before subscribing, so a missing okBtn throws with no handler
		/// attached.
		/// </summary>
		void InitializeComponent(Node root) 
		{
			_root = root;
		
			_okBtn = _root.BfSearch<ButtonNode>("okBtn");
			if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_okBtn.Clicked += OnokBtnClicked;
			
		}

		/// <summary>
		/// An override that does not call this base method stops okBtnClicked from being raised.
		/// </summary>
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");

			if(okBtnClicked != null)
			{
				okBtnClicked();
			}
		}
		/// <summary>
		/// The handler is removed only when okBtn was found; a null field is skipped.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if(_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			
			base.Dispose(disposing);
		}
	}
}
