#pragma warning disable 1591

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	/// <summary> Base class that defines node nodes in the scene. </summary>
	public class @CIVTooltipEndViewBase : Pulse.Scene.Node
	{
			private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CIVTooltipEndViewBase");

		protected @Pulse.Scene.Node _root;

		public @Pulse.Scene.Node @SceneRoot
		{
			get { return _root; }
		}

		protected @Pulse.Scene.Node _screenController;

		public @Pulse.Scene.Node @ScreenController
		{
			get { return _screenController; }
		}

		protected @Pulse.Scene.Node _tooltip;

		public @Pulse.Scene.Node @Tooltip
		{
			get { return _tooltip; }
		}

		protected @Pulse.Scene.Node _endTooltip;

		public @Pulse.Scene.Node @EndTooltip
		{
			get { return _endTooltip; }
		}

		protected @Pulse.Scene.Node _tooltipTxt;

		public @Pulse.Scene.Node @TooltipTxt
		{
			get { return _tooltipTxt; }
		}

		protected @Pulse.Scene.ButtonNode _okBtn;

		public @Pulse.Scene.ButtonNode @OkBtn
		{
			get { return _okBtn; }
		}



		public event System.Action okBtnClicked;



		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		public @CIVTooltipEndViewBase(Pulse.Scene.Node root) : base(((Pulse.Components.GameComponent)root).Game, root.ContentManager)
		{
			Log.Trace(@"Constructor");
			BoundingRect = root.BoundingRect;
			@AddChild(root);

			InitializeComponent(root);
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		protected override void OnInitialize()
		{
			Log.Trace(@"OnInitialize");

			base.OnInitialize();
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		protected override void OnDeinitialize()
		{
			Log.Trace(@"OnDeinitialize");

			base.OnDeinitialize();
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;

			# region Init 
			// Always check that explicitly found objects are not null,
			// so designer changes in the .scene file can be verified at startup
				_screenController = _root.BfSearch<Pulse.Scene.Node>("screenController");
				if (_screenController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _screenController");
				_tooltip = _screenController.BfSearch<Pulse.Scene.Node>("tooltip");
				if (_tooltip == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltip");
				_endTooltip = _tooltip.BfSearch<Pulse.Scene.Node>("endTooltip");
				if (_endTooltip == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _endTooltip");
				_tooltipTxt = _endTooltip.BfSearch<Pulse.Scene.Node>("tooltipTxt");
				if (_tooltipTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipTxt");
				_okBtn = _endTooltip.BfSearch<Pulse.Scene.ButtonNode>("okBtn");
				if (_okBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
			#endregion


			#region Event Handlers 
			_okBtn.Clicked += OnokBtnClicked;
			#endregion
		}

        #region Node statemachine events 
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void tooltip_show_tooltip()
		{
			Log.Info(@"Sending event tooltip show_tooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tooltip"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void tooltip_show_tooltip_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event tooltip show_tooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tooltip"));
				});
			}
			else 
			{
				_tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tooltip"));
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void tooltip_hide_tooltip()
		{
			Log.Info(@"Sending event tooltip hide_tooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tooltip"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void tooltip_hide_tooltip_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event tooltip hide_tooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tooltip"));
				});
			}
			else 
			{
				_tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tooltip"));
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void endTooltip_show_regular_timer_end()
		{
			Log.Info(@"Sending event endTooltip show_regular_timer_end");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_regular_timer_end"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void endTooltip_show_regular_timer_end_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event endTooltip show_regular_timer_end");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_regular_timer_end"));
				});
			}
			else 
			{
				_endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_regular_timer_end"));
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void endTooltip_show_challenge_timer_end()
		{
			Log.Info(@"Sending event endTooltip show_challenge_timer_end");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_challenge_timer_end"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void endTooltip_show_challenge_timer_end_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event endTooltip show_challenge_timer_end");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_challenge_timer_end"));
				});
			}
			else 
			{
				_endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_challenge_timer_end"));
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void endTooltip_empty()
		{
			Log.Info(@"Sending event endTooltip empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void endTooltip_empty_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event endTooltip empty");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
				});
			}
			else 
			{
				_endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void tooltipTxt_text_1()
		{
			Log.Info(@"Sending event tooltipTxt text_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_tooltipTxt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void tooltipTxt_text_1_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event tooltipTxt text_1");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_tooltipTxt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
				});
			}
			else 
			{
				_tooltipTxt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void tooltipTxt_text_0()
		{
			Log.Info(@"Sending event tooltipTxt text_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_tooltipTxt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void tooltipTxt_text_0_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event tooltipTxt text_0");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_tooltipTxt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0"));
				});
			}
			else 
			{
				_tooltipTxt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0"));
			}
		}

		#endregion



		#region Event Handlers 
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		protected virtual void OnokBtnClicked()
		{
			Log.Info(@"okBtnClicked");

			// Send the event to any event listeners
			if (okBtnClicked != null) { okBtnClicked(); }
		}
		#endregion

		/// <summary> Dispose method for the class </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		protected override void Dispose(bool disposing)
		{
			Log.Trace(@"Dispose");
			// Unsubscribe any event handlers to unused objects, so we don't have a memory leak.
			// Verify object references are not null, to ensure unpopulated members
			// in the design do not cause a crash.
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}
	}
}
#pragma warning restore 1591
