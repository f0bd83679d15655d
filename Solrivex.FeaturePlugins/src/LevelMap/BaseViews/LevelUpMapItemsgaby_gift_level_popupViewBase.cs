

/*
 * Wraps a level popup subtree as a view node, exposing a "textStates" node and the "percentText"
 * bitmap text inside it, and switches textStates between the events "extra" and "percent". The
 * constructor takes game and content manager from the root, copies its bounding rectangle, adds it
 * as a child and resolves both nodes, throwing ViewVerificationException if either is missing.
 * Events go out through ContextMarshaller.MarshalAsync, or through _Sync variants that use
 * ContextMarshaller.Marshal or, with marshal false, a direct send.
 */
using Solrivex.Common.View;
using Solrivex.BaseViews;
using Solrivex.Common;

using Pulse;
using Pulse.Events;
using Pulse.Scene; 
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
	public class LevelUpMapItemsgaby_gift_level_popupViewBase : Node
	{
		protected Node _root;
		protected Node _textStates;
		/// <summary>
		/// Bitmap text node found under _textStates and exposed as PercentText; this class does not
		/// change its content.
		/// </summary>
		protected BitmapTextNode _percentText;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsgaby_gift_level_popupViewBase");

		public Node SceneRoot { get { return _root; } }
		public Node TextStates { get { return _textStates; } }
		public BitmapTextNode PercentText { get { return _percentText; } }
		

		public LevelUpMapItemsgaby_gift_level_popupViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			base.AddChild(root);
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

		private void InitializeComponent(Node root)
		{
			
			_root = root;

			_textStates = _root.BfSearch<Node>("textStates"); 
			if (_textStates == null) throw new ViewVerificationException("Can not find field _textStates");
			
			_percentText = _textStates.BfSearch<BitmapTextNode>("percentText"); 
			if (_percentText == null) throw new ViewVerificationException("Can not find field _percentText");
			
		}

		public void textStates_extra()
		{
			Log.Info("Sending event textStates extra");
			// The lambda reads _textStates when it runs on the game's context, not at call time.
			ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("extra"))); 
		}

		// synchronous version
		public void textStates_extra_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event textStates extra");
				ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("extra"))); 
			}
			else
			{
				// Sends on the calling thread without marshaling or logging.
				_textStates.StateMachine.SendEvent(new ParamEvent<string>("extra")); 
			}	
		}

		public void textStates_percent()
		{
			Log.Info("Sending event textStates percent");
			ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("percent"))); 
		}

		// synchronous version
		public void textStates_percent_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event textStates percent");
				ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("percent"))); 
			}
			else
			{
				_textStates.StateMachine.SendEvent(new ParamEvent<string>("percent")); 
			}	
		}
	}
}
