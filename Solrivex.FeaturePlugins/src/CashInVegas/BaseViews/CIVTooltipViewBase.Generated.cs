#pragma warning disable 1591

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	/// <summary> Base class that defines node nodes in the scene. </summary>
	public class @CIVTooltipViewBase : Pulse.Scene.Node
	{
			private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CIVTooltipViewBase");

		protected @Pulse.Scene.Node _root;

		public @Pulse.Scene.Node @SceneRoot
		{
			get { return _root; }
		}

		protected @Pulse.Scene.Node _civTooltip;

		public @Pulse.Scene.Node @CivTooltip
		{
			get { return _civTooltip; }
		}

		protected @Pulse.Scene.Node _civTooltipStates;

		public @Pulse.Scene.Node @CivTooltipStates
		{
			get { return _civTooltipStates; }
		}

		protected @Pulse.Scene.Node _chips;

		public @Pulse.Scene.Node @Chips
		{
			get { return _chips; }
		}

		protected @Pulse.Scene.ProgressBarNode _chipsProgress;

		public @Pulse.Scene.ProgressBarNode @ChipsProgress
		{
			get { return _chipsProgress; }
		}





		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		public @CIVTooltipViewBase(Pulse.Scene.Node root) : base(((Pulse.Components.GameComponent)root).Game, root.ContentManager)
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
				_civTooltip = _root.BfSearch<Pulse.Scene.Node>("civTooltip");
				if (_civTooltip == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _civTooltip");
				_civTooltipStates = _civTooltip.BfSearch<Pulse.Scene.Node>("civTooltipStates");
				if (_civTooltipStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _civTooltipStates");
				_chips = _civTooltipStates.BfSearch<Pulse.Scene.Node>("chips");
				if (_chips == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chips");
				_chipsProgress = _civTooltipStates.BfSearch<Pulse.Scene.ProgressBarNode>("chipsProgress");
				if (_chipsProgress == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chipsProgress");
			#endregion
		}

        #region Node statemachine events 
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void civTooltip_hide()
		{
			Log.Info(@"Sending event civTooltip hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_civTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void civTooltip_hide_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event civTooltip hide");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_civTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
				});
			}
			else 
			{
				_civTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void civTooltip_show()
		{
			Log.Info(@"Sending event civTooltip show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_civTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void civTooltip_show_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event civTooltip show");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_civTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
				});
			}
			else 
			{
				_civTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void civTooltip_empty()
		{
			Log.Info(@"Sending event civTooltip empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_civTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void civTooltip_empty_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event civTooltip empty");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_civTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
				});
			}
			else 
			{
				_civTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void civTooltipStates_text_1()
		{
			Log.Info(@"Sending event civTooltipStates text_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_civTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void civTooltipStates_text_1_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event civTooltipStates text_1");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_civTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
				});
			}
			else 
			{
				_civTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void civTooltipStates_text_0()
		{
			Log.Info(@"Sending event civTooltipStates text_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_civTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void civTooltipStates_text_0_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event civTooltipStates text_0");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_civTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0"));
				});
			}
			else 
			{
				_civTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0"));
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void chips_dis_chip()
		{
			Log.Info(@"Sending event chips dis_chip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_chip"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void chips_dis_chip_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event chips dis_chip");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_chips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_chip"));
				});
			}
			else 
			{
				_chips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_chip"));
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void chips_show_chip()
		{
			Log.Info(@"Sending event chips show_chip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_chip"));
			});
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute(@"Pulse", @"1.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		public void chips_show_chip_Sync(bool marshal = true)
		{
			if (marshal) 
			{
				Log.Info(@"Sending event chips show_chip");
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_chips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_chip"));
				});
			}
			else 
			{
				_chips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_chip"));
			}
		}

		#endregion
	}
}
#pragma warning restore 1591
