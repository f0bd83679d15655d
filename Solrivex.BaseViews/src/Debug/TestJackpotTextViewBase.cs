using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Debug
{
	/// <summary>
	/// This is TestJackpotTextView prototype view class.
	/// DO NOT use or modify this class. This is base class for implementation.
	/// </summary>
	public partial class TestJackpotTextViewBase : Node
	{
		#region private
		private static readonly ILogger Log;
		static TestJackpotTextViewBase()
		{
			// The logger is named after the class so this test screen's trace lines can be
			// filtered.
			Log = LogManagerFactory.DefaultLogManager.GetLogger("TestJackpotTextViewBase");
		}
		#endregion // private

		protected Node _root;

		public TestJackpotTextViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		private void InitializeComponent(Node root)
		{
			_root = root;
		}

		/// <summary>
		/// Only traces the lifecycle step; the base class does the actual setup.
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
	}
}
