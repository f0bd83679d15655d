/*
 * Wraps a prebuilt scene subtree as a view. The constructor adopts the given root node as its
 * child and copies its bounds. It then looks up five gift box nodes, each with its own nested
 * button, plus a progress button and five progress bars; any missing node aborts construction with
 * an exception. Button clicks pass through protected virtual handlers into public Action events,
 * so subclasses can override the reaction and outside code can subscribe. For each gift box,
 * paired methods send a named string event to that node's state machine, either through
 * ContextMarshaller or directly, and Dispose detaches the click handlers before base disposal.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
	/// <summary>
	/// Derives from Node, so the view itself sits in the scene graph. The node it is built from
	/// becomes its only child added here, and all lookups run beneath that child.
	/// </summary>
	public class TournamentsProgressViewBase : Node
	{
		/// <summary>
		/// Holds the node passed to the constructor; it is assigned at the start of
		/// InitializeComponent, before any lookup, and SceneRoot returns it.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Each gift box node is found by name under _root; its button is then searched under this
		/// node rather than under _root.
		/// </summary>
		protected Node _giftBox_4;
		/// <summary>
		/// Searching under _giftBox_4 keeps each box bound to its own child, even though all five
		/// buttons share the name "giftBoxBtn".
		/// </summary>
		protected ButtonNode _giftBox_4giftBoxBtn;
		protected Node _giftBox_3;
		protected ButtonNode _giftBox_3giftBoxBtn;
		protected Node _giftBox_2;
		protected ButtonNode _giftBox_2giftBoxBtn;
		protected Node _giftBox_1;
		protected ButtonNode _giftBox_1giftBoxBtn;
		protected Node _giftBox_0;
		protected ButtonNode _giftBox_0giftBoxBtn;
		/// <summary>
		/// Found directly under _root; its clicks feed the progressBtnClicked event.
		/// </summary>
		protected ButtonNode _progressBtn;
		/// <summary>
		/// The five progress bars get no handlers here; other code reaches them only through the
		/// ProgressBar_N properties.
		/// </summary>
		protected ProgressBarNode _progressBar_4;
		protected ProgressBarNode _progressBar_3;
		protected ProgressBarNode _progressBar_2;
		protected ProgressBarNode _progressBar_1;
		protected ProgressBarNode _progressBar_0;

		/// <summary>
		/// Returns the same node the view was built from. Once construction has succeeded it is
		/// non-null, because a null root already fails at root.Game in the constructor.
		/// </summary>
		public Node SceneRoot
		{
			get
			{
				return _root;
			}
		}

		/// <summary>
		/// These read-only accessors return fields that are set only in InitializeComponent, so
		/// their values do not change after construction.
		/// </summary>
		public Node GiftBox_4 { get { return _giftBox_4; } }
		public ButtonNode GiftBox_4giftBoxBtn { get { return _giftBox_4giftBoxBtn; } }

		public Node GiftBox_3 { get { return _giftBox_3; } }
		public ButtonNode GiftBox_3giftBoxBtn { get { return _giftBox_3giftBoxBtn; } }

		public Node GiftBox_2 { get { return _giftBox_2; } }
		public ButtonNode GiftBox_2giftBoxBtn { get { return _giftBox_2giftBoxBtn; } }

		public Node GiftBox_1 { get { return _giftBox_1; } }
		public ButtonNode GiftBox_1giftBoxBtn { get { return _giftBox_1giftBoxBtn; } }

		public Node GiftBox_0 { get { return _giftBox_0; } }
		public ButtonNode GiftBox_0giftBoxBtn { get { return _giftBox_0giftBoxBtn; } }

		public ButtonNode ProgressBtn { get { return _progressBtn; } }

		public ProgressBarNode ProgressBar_4 { get { return _progressBar_4; } }
		public ProgressBarNode ProgressBar_3 { get { return _progressBar_3; } }
		public ProgressBarNode ProgressBar_2 { get { return _progressBar_2; } }
		public ProgressBarNode ProgressBar_1 { get { return _progressBar_1; } }
		public ProgressBarNode ProgressBar_0 { get { return _progressBar_0; } }

		/// <summary>
		/// Raised only by the matching OnXClicked handlers below. Each is null while nobody has
		/// subscribed, and the handlers check for that before invoking.
		/// </summary>
		public event Action giftBox_4giftBoxBtnClicked;
		public event Action giftBox_3giftBoxBtnClicked;
		public event Action giftBox_2giftBoxBtnClicked;
		public event Action giftBox_1giftBoxBtnClicked;
		public event Action giftBox_0giftBoxBtnClicked;
		public event Action progressBtnClicked;

		/// <summary>
		/// The base constructor receives root.Game and root.ContentManager, so a null root throws a
		/// NullReferenceException before any other step runs.
		/// </summary>
		public TournamentsProgressViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// The view takes on the root's bounds at this moment; later changes to the root's
			// BoundingRect are not copied here.
			BoundingRect = root.BoundingRect;
			// The root is attached as a child before the lookups run. If a lookup then throws, the
			// root has already been added to this view.
			AddChild(root);
			// Runs last, after bounds and parenting are in place. An exception from it propagates
			// out of the constructor.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line and defers to base; subclasses overriding it should still reach
		/// base.OnInitialize.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: it traces and hands off to base with no view-specific teardown.
		/// Handler removal happens in Dispose instead.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Lookups run in a fixed order, and each is followed by a null check that throws
		/// ViewVerificationException naming the field. The first missing node stops the method,
		/// leaving it and every later field null. Click handlers are attached only after every
		/// lookup has passed, so a failed lookup leaves no button subscribed to this view.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_giftBox_4 = _root.BfSearch<Node>("giftBox_4"); if (_giftBox_4 == null) throw new ViewVerificationException("Can not find field _giftBox_4");
			_giftBox_4giftBoxBtn = _giftBox_4.BfSearch<ButtonNode>("giftBoxBtn"); if (_giftBox_4giftBoxBtn == null) throw new ViewVerificationException("Can not find field _giftBox_4giftBoxBtn");
			_giftBox_3 = _root.BfSearch<Node>("giftBox_3"); if (_giftBox_3 == null) throw new ViewVerificationException("Can not find field _giftBox_3");
			_giftBox_3giftBoxBtn = _giftBox_3.BfSearch<ButtonNode>("giftBoxBtn"); if (_giftBox_3giftBoxBtn == null) throw new ViewVerificationException("Can not find field _giftBox_3giftBoxBtn");
			_giftBox_2 = _root.BfSearch<Node>("giftBox_2"); if (_giftBox_2 == null) throw new ViewVerificationException("Can not find field _giftBox_2");
			_giftBox_2giftBoxBtn = _giftBox_2.BfSearch<ButtonNode>("giftBoxBtn"); if (_giftBox_2giftBoxBtn == null) throw new ViewVerificationException("Can not find field _giftBox_2giftBoxBtn");
			_giftBox_1 = _root.BfSearch<Node>("giftBox_1"); if (_giftBox_1 == null) throw new ViewVerificationException("Can not find field _giftBox_1");
			_giftBox_1giftBoxBtn = _giftBox_1.BfSearch<ButtonNode>("giftBoxBtn"); if (_giftBox_1giftBoxBtn == null) throw new ViewVerificationException("Can not find field _giftBox_1giftBoxBtn");
			_giftBox_0 = _root.BfSearch<Node>("giftBox_0"); if (_giftBox_0 == null) throw new ViewVerificationException("Can not find field _giftBox_0");
			_giftBox_0giftBoxBtn = _giftBox_0.BfSearch<ButtonNode>("giftBoxBtn"); if (_giftBox_0giftBoxBtn == null) throw new ViewVerificationException("Can not find field _giftBox_0giftBoxBtn");
			_progressBtn = _root.BfSearch<ButtonNode>("progressBtn"); if (_progressBtn == null) throw new ViewVerificationException("Can not find field _progressBtn");
			_progressBar_4 = _root.BfSearch<ProgressBarNode>("progressBar_4"); if (_progressBar_4 == null) throw new ViewVerificationException("Can not find field _progressBar_4");
			_progressBar_3 = _root.BfSearch<ProgressBarNode>("progressBar_3"); if (_progressBar_3 == null) throw new ViewVerificationException("Can not find field _progressBar_3");
			_progressBar_2 = _root.BfSearch<ProgressBarNode>("progressBar_2"); if (_progressBar_2 == null) throw new ViewVerificationException("Can not find field _progressBar_2");
			_progressBar_1 = _root.BfSearch<ProgressBarNode>("progressBar_1"); if (_progressBar_1 == null) throw new ViewVerificationException("Can not find field _progressBar_1");
			_progressBar_0 = _root.BfSearch<ProgressBarNode>("progressBar_0"); if (_progressBar_0 == null) throw new ViewVerificationException("Can not find field _progressBar_0");


			_giftBox_4giftBoxBtn.Clicked += OngiftBox_4giftBoxBtnClicked;
			_giftBox_3giftBoxBtn.Clicked += OngiftBox_3giftBoxBtnClicked;
			_giftBox_2giftBoxBtn.Clicked += OngiftBox_2giftBoxBtnClicked;
			_giftBox_1giftBoxBtn.Clicked += OngiftBox_1giftBoxBtnClicked;
			_giftBox_0giftBoxBtn.Clicked += OngiftBox_0giftBoxBtnClicked;
			_progressBtn.Clicked += OnprogressBtnClicked;
		}

		/// <summary>
		/// Logs first, then passes an anonymous delegate to ContextMarshaller.MarshalAsync with
		/// Game. The SendEvent call therefore happens inside that delegate, not in this method's
		/// body.
		/// </summary>
		public void giftBox_4_giftBox_restart()
		{
			Log.Info("Sending event giftBox_4 giftBox_restart");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart"));
			});
		}

		/// <summary>
		/// With marshal true (the default), it logs and hands the lambda to
		/// ContextMarshaller.Marshal. With false, it calls SendEvent itself.
		/// </summary>
		public void giftBox_4_giftBox_restart_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_4 giftBox_restart");
				ContextMarshaller.Marshal(Game, () => _giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart")));
			}
			else
			{
				// This path has no log line and no ContextMarshaller call; the state machine
				// receives the event on the calling thread.
				_giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart"));
			}
		}

		/// <summary>
		/// Same pattern as the restart pair, but the event name is "giftBox_finish".
		/// </summary>
		public void giftBox_4_giftBox_finish()
		{
			Log.Info("Sending event giftBox_4 giftBox_finish");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish"));
			});
		}

		/// <summary>
		/// A marshal value of false skips both the log line and ContextMarshaller.
		/// </summary>
		public void giftBox_4_giftBox_finish_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_4 giftBox_finish");
				ContextMarshaller.Marshal(Game, () => _giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish")));
			}
			else
			{
				_giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish"));
			}
		}

		/// <summary>
		/// Sends "giftBox_idle" to box 4's state machine through ContextMarshaller.MarshalAsync.
		/// </summary>
		public void giftBox_4_giftBox_idle()
		{
			Log.Info("Sending event giftBox_4 giftBox_idle");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle"));
			});
		}

		/// <summary>
		/// Sync counterpart for "giftBox_idle"; the marshal flag picks ContextMarshaller.Marshal or
		/// a direct SendEvent.
		/// </summary>
		public void giftBox_4_giftBox_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_4 giftBox_idle");
				ContextMarshaller.Marshal(Game, () => _giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle")));
			}
			else
			{
				_giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle"));
			}
		}

		/// <summary>
		/// Sends "giftBox_anim" to box 4; the event name reaches the state machine as the string
		/// parameter of a ParamEvent&lt;string&gt;.
		/// </summary>
		public void giftBox_4_giftBox_anim()
		{
			Log.Info("Sending event giftBox_4 giftBox_anim");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim"));
			});
		}

		/// <summary>
		/// Sync counterpart for "giftBox_anim", with the same marshal branching as the other _Sync
		/// methods.
		/// </summary>
		public void giftBox_4_giftBox_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_4 giftBox_anim");
				ContextMarshaller.Marshal(Game, () => _giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim")));
			}
			else
			{
				_giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim"));
			}
		}

		/// <summary>
		/// Sends "giftBox_default", the last of the five event names sent to each box.
		/// </summary>
		public void giftBox_4_giftBox_default()
		{
			Log.Info("Sending event giftBox_4 giftBox_default");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default"));
			});
		}

		/// <summary>
		/// Sync counterpart for "giftBox_default"; it completes the ten methods for box 4.
		/// </summary>
		public void giftBox_4_giftBox_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_4 giftBox_default");
				ContextMarshaller.Marshal(Game, () => _giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default")));
			}
			else
			{
				_giftBox_4.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default"));
			}
		}

		/// <summary>
		/// Box 3 gets the same five event names, each with an async and a _Sync method. Only the
		/// target node, _giftBox_3, and the logged box name differ from box 4.
		/// </summary>
		public void giftBox_3_giftBox_restart()
		{
			Log.Info("Sending event giftBox_3 giftBox_restart");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart"));
			});
		}

		/// <summary>
		/// Identical branching to box 4's restart _Sync; the target is _giftBox_3's state machine.
		/// </summary>
		public void giftBox_3_giftBox_restart_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_3 giftBox_restart");
				ContextMarshaller.Marshal(Game, () => _giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart")));
			}
			else
			{
				_giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart"));
			}
		}

		public void giftBox_3_giftBox_finish()
		{
			Log.Info("Sending event giftBox_3 giftBox_finish");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish"));
			});
		}

		public void giftBox_3_giftBox_finish_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_3 giftBox_finish");
				ContextMarshaller.Marshal(Game, () => _giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish")));
			}
			else
			{
				_giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish"));
			}
		}

		public void giftBox_3_giftBox_idle()
		{
			Log.Info("Sending event giftBox_3 giftBox_idle");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle"));
			});
		}

		public void giftBox_3_giftBox_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_3 giftBox_idle");
				ContextMarshaller.Marshal(Game, () => _giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle")));
			}
			else
			{
				_giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle"));
			}
		}

		public void giftBox_3_giftBox_anim()
		{
			Log.Info("Sending event giftBox_3 giftBox_anim");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim"));
			});
		}

		public void giftBox_3_giftBox_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_3 giftBox_anim");
				ContextMarshaller.Marshal(Game, () => _giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim")));
			}
			else
			{
				_giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim"));
			}
		}

		public void giftBox_3_giftBox_default()
		{
			Log.Info("Sending event giftBox_3 giftBox_default");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default"));
			});
		}

		public void giftBox_3_giftBox_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_3 giftBox_default");
				ContextMarshaller.Marshal(Game, () => _giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default")));
			}
			else
			{
				_giftBox_3.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default"));
			}
		}

		/// <summary>
		/// Box 2's methods target _giftBox_2 with the same event names and the same async/_Sync
		/// split.
		/// </summary>
		public void giftBox_2_giftBox_restart()
		{
			Log.Info("Sending event giftBox_2 giftBox_restart");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart"));
			});
		}

		/// <summary>
		/// With marshal false, SendEvent on _giftBox_2 runs on the calling thread with no log
		/// entry.
		/// </summary>
		public void giftBox_2_giftBox_restart_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_2 giftBox_restart");
				ContextMarshaller.Marshal(Game, () => _giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart")));
			}
			else
			{
				_giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart"));
			}
		}

		public void giftBox_2_giftBox_finish()
		{
			Log.Info("Sending event giftBox_2 giftBox_finish");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish"));
			});
		}

		public void giftBox_2_giftBox_finish_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_2 giftBox_finish");
				ContextMarshaller.Marshal(Game, () => _giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish")));
			}
			else
			{
				_giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish"));
			}
		}

		public void giftBox_2_giftBox_idle()
		{
			Log.Info("Sending event giftBox_2 giftBox_idle");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle"));
			});
		}

		public void giftBox_2_giftBox_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_2 giftBox_idle");
				ContextMarshaller.Marshal(Game, () => _giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle")));
			}
			else
			{
				_giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle"));
			}
		}

		public void giftBox_2_giftBox_anim()
		{
			Log.Info("Sending event giftBox_2 giftBox_anim");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim"));
			});
		}

		public void giftBox_2_giftBox_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_2 giftBox_anim");
				ContextMarshaller.Marshal(Game, () => _giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim")));
			}
			else
			{
				_giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim"));
			}
		}

		public void giftBox_2_giftBox_default()
		{
			Log.Info("Sending event giftBox_2 giftBox_default");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default"));
			});
		}

		public void giftBox_2_giftBox_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_2 giftBox_default");
				ContextMarshaller.Marshal(Game, () => _giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default")));
			}
			else
			{
				_giftBox_2.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default"));
			}
		}

		/// <summary>
		/// Box 1's methods target _giftBox_1 with the same five event names.
		/// </summary>
		public void giftBox_1_giftBox_restart()
		{
			Log.Info("Sending event giftBox_1 giftBox_restart");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart"));
			});
		}

		/// <summary>
		/// The marshal flag works as in every other _Sync method: true routes through
		/// ContextMarshaller.Marshal with logging, false sends directly.
		/// </summary>
		public void giftBox_1_giftBox_restart_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_1 giftBox_restart");
				ContextMarshaller.Marshal(Game, () => _giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart")));
			}
			else
			{
				_giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart"));
			}
		}

		public void giftBox_1_giftBox_finish()
		{
			Log.Info("Sending event giftBox_1 giftBox_finish");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish"));
			});
		}

		public void giftBox_1_giftBox_finish_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_1 giftBox_finish");
				ContextMarshaller.Marshal(Game, () => _giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish")));
			}
			else
			{
				_giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish"));
			}
		}

		public void giftBox_1_giftBox_idle()
		{
			Log.Info("Sending event giftBox_1 giftBox_idle");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle"));
			});
		}

		public void giftBox_1_giftBox_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_1 giftBox_idle");
				ContextMarshaller.Marshal(Game, () => _giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle")));
			}
			else
			{
				_giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle"));
			}
		}

		public void giftBox_1_giftBox_anim()
		{
			Log.Info("Sending event giftBox_1 giftBox_anim");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim"));
			});
		}

		public void giftBox_1_giftBox_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_1 giftBox_anim");
				ContextMarshaller.Marshal(Game, () => _giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim")));
			}
			else
			{
				_giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim"));
			}
		}

		public void giftBox_1_giftBox_default()
		{
			Log.Info("Sending event giftBox_1 giftBox_default");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default"));
			});
		}

		public void giftBox_1_giftBox_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_1 giftBox_default");
				ContextMarshaller.Marshal(Game, () => _giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default")));
			}
			else
			{
				_giftBox_1.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default"));
			}
		}

		/// <summary>
		/// Box 0's methods target _giftBox_0 and complete the set: five boxes, five events, two
		/// variants each.
		/// </summary>
		public void giftBox_0_giftBox_restart()
		{
			Log.Info("Sending event giftBox_0 giftBox_restart");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart"));
			});
		}

		/// <summary>
		/// Sync restart for box 0, with the same marshal branching as the other boxes.
		/// </summary>
		public void giftBox_0_giftBox_restart_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_0 giftBox_restart");
				ContextMarshaller.Marshal(Game, () => _giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart")));
			}
			else
			{
				_giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_restart"));
			}
		}

		public void giftBox_0_giftBox_finish()
		{
			Log.Info("Sending event giftBox_0 giftBox_finish");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish"));
			});
		}

		public void giftBox_0_giftBox_finish_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_0 giftBox_finish");
				ContextMarshaller.Marshal(Game, () => _giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish")));
			}
			else
			{
				_giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_finish"));
			}
		}

		public void giftBox_0_giftBox_idle()
		{
			Log.Info("Sending event giftBox_0 giftBox_idle");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle"));
			});
		}

		public void giftBox_0_giftBox_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_0 giftBox_idle");
				ContextMarshaller.Marshal(Game, () => _giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle")));
			}
			else
			{
				_giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_idle"));
			}
		}

		public void giftBox_0_giftBox_anim()
		{
			Log.Info("Sending event giftBox_0 giftBox_anim");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim"));
			});
		}

		public void giftBox_0_giftBox_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_0 giftBox_anim");
				ContextMarshaller.Marshal(Game, () => _giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim")));
			}
			else
			{
				_giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_anim"));
			}
		}

		/// <summary>
		/// The last async sender. Like every sender, it relies on _giftBox_0, which
		/// InitializeComponent guaranteed to be non-null.
		/// </summary>
		public void giftBox_0_giftBox_default()
		{
			Log.Info("Sending event giftBox_0 giftBox_default");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default"));
			});
		}

		/// <summary>
		/// The last _Sync sender; its direct branch sends "giftBox_default" to box 0 with no
		/// logging.
		/// </summary>
		public void giftBox_0_giftBox_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event giftBox_0 giftBox_default");
				ContextMarshaller.Marshal(Game, () => _giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default")));
			}
			else
			{
				_giftBox_0.StateMachine.SendEvent(new ParamEvent<string>("giftBox_default"));
			}
		}


		/// <summary>
		/// Subscribed to box 4's button in InitializeComponent. It logs, then raises the public
		/// event only if someone has subscribed. An override that skips base stops the event from
		/// being raised.
		/// </summary>
		protected virtual void OngiftBox_4giftBoxBtnClicked()
		{
			Log.Info("giftBox_4giftBoxBtnClicked");
			if (giftBox_4giftBoxBtnClicked != null)
			{
				giftBox_4giftBoxBtnClicked();
			}

		}
		/// <summary>
		/// Relays box 3's button click to giftBox_3giftBoxBtnClicked after the same null check.
		/// </summary>
		protected virtual void OngiftBox_3giftBoxBtnClicked()
		{
			Log.Info("giftBox_3giftBoxBtnClicked");
			if (giftBox_3giftBoxBtnClicked != null)
			{
				giftBox_3giftBoxBtnClicked();
			}

		}
		/// <summary>
		/// Relays box 2's button click; with no subscribers it only logs.
		/// </summary>
		protected virtual void OngiftBox_2giftBoxBtnClicked()
		{
			Log.Info("giftBox_2giftBoxBtnClicked");
			if (giftBox_2giftBoxBtnClicked != null)
			{
				giftBox_2giftBoxBtnClicked();
			}

		}
		/// <summary>
		/// Relays box 1's button click to its public event.
		/// </summary>
		protected virtual void OngiftBox_1giftBoxBtnClicked()
		{
			Log.Info("giftBox_1giftBoxBtnClicked");
			if (giftBox_1giftBoxBtnClicked != null)
			{
				giftBox_1giftBoxBtnClicked();
			}

		}
		/// <summary>
		/// Relays box 0's button click to its public event.
		/// </summary>
		protected virtual void OngiftBox_0giftBoxBtnClicked()
		{
			Log.Info("giftBox_0giftBoxBtnClicked");
			if (giftBox_0giftBoxBtnClicked != null)
			{
				giftBox_0giftBoxBtnClicked();
			}

		}
		/// <summary>
		/// Relays the progress button click to progressBtnClicked; no progress bar is updated here.
		/// </summary>
		protected virtual void OnprogressBtnClicked()
		{
			Log.Info("progressBtnClicked");
			if (progressBtnClicked != null)
			{
				progressBtnClicked();
			}

		}

		/// <summary>
		/// Each removal is guarded by a null check, because fields after a failed lookup stay null.
		/// The handlers are detached before base.Dispose runs, so the buttons no longer reference
		/// this view's handlers during base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_giftBox_4giftBoxBtn != null) _giftBox_4giftBoxBtn.Clicked -= OngiftBox_4giftBoxBtnClicked;
			if (_giftBox_3giftBoxBtn != null) _giftBox_3giftBoxBtn.Clicked -= OngiftBox_3giftBoxBtnClicked;
			if (_giftBox_2giftBoxBtn != null) _giftBox_2giftBoxBtn.Clicked -= OngiftBox_2giftBoxBtnClicked;
			if (_giftBox_1giftBoxBtn != null) _giftBox_1giftBoxBtn.Clicked -= OngiftBox_1giftBoxBtnClicked;
			if (_giftBox_0giftBoxBtn != null) _giftBox_0giftBoxBtn.Clicked -= OngiftBox_0giftBoxBtnClicked;
			if (_progressBtn != null) _progressBtn.Clicked -= OnprogressBtnClicked;

			base.Dispose(disposing);
		}

		/// <summary>
		/// A static field initialized before any instance exists, so the constructor's first
		/// Log.Trace can use it. Every instance shares this one MetroLog logger.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TournamentsProgressViewBase");
	}
}
