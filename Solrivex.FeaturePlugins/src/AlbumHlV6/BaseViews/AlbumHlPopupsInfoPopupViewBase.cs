/*
 * Wraps an already built scene node as a popup view with back, next and close buttons plus page
 * and page-dot nodes. The constructor copies the root's BoundingRect, adds the root as a child and
 * then finds every named part beneath it, so once construction returns all parts are set;
 * otherwise the constructor has thrown. Clicks on the three buttons are caught by protected
 * virtual handlers and re-raised as the public backClicked, nextClicked and closeBtnClicked
 * events. The other public methods drive the parts by sending fixed string events to a node's
 * StateMachine. They send through ContextMarshaller, or directly for the Sync forms with marshal
 * false. Dispose detaches the click handlers before the base node is disposed.
 */
using System;
using Autofac;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Input;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;

using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public class AlbumHlPopupsInfoPopupViewBase : Node
    {
        /// <summary>
        /// Shared by all instances; it writes Trace lines for lifecycle steps and Info lines for
        /// each sent event or click.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlPopupsInfoPopupViewBase");

        /// <summary>
        /// This is the node handed to the constructor; every other part field is found beneath it
        /// during construction.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Every other part is searched for from this node, so back, next, closeBtn, page and
        /// pageDot must lie below the node named Modes, not elsewhere under the root.
        /// </summary>
        protected Node _modes;

        protected ButtonNode _back;

        protected ButtonNode _next;

        protected ButtonNode _closeBtn;

        /// <summary>
        /// _page and _pageDot are only checked for presence and exposed through Page and PageDot;
        /// no method of this class sends them events.
        /// </summary>
        protected Node _page;

        protected Node _pageDot;

        public Node SceneRoot => _root;

        public Node Modes => _modes;

        public ButtonNode Back => _back;

        public ButtonNode Next => _next;

        public ButtonNode CloseBtn => _closeBtn;

        public Node Page => _page;

        public Node PageDot => _pageDot;
        /// <summary>
        /// Raised by the On...Clicked handlers; with no subscribers a click only produces the log
        /// line.
        /// </summary>
        public event Action backClicked;

        public event Action nextClicked;

        public event Action closeBtnClicked;

        /// <summary>
        /// The base Node is built from the root's Game and ContentManager, and the bounding
        /// rectangle is copied so this wrapper covers the same area as the scene it holds. AddChild
        /// runs before the lookup, so if a part is missing the root is already attached when
        /// ViewVerificationException escapes.
        /// </summary>
        public AlbumHlPopupsInfoPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);

        }
        /// <summary>
        /// Adds only trace logging around the base implementation.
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

        /// <summary>
        /// Looks up each part by its scene name with BfSearch, Modes from the root and the rest
        /// from Modes, and throws ViewVerificationException naming the first part not found. Click
        /// handlers are attached only after all six lookups succeed, so a failed construction
        /// leaves no handler on any button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }

            _back = _modes.BfSearch<ButtonNode>("back");
            if (_back == null)
            {
                throw new ViewVerificationException("Can not find field _back");
            }

            _next = _modes.BfSearch<ButtonNode>("next");
            if (_next == null)
            {
                throw new ViewVerificationException("Can not find field _next");
            }

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _page = _modes.BfSearch<Node>("page");
            if (_page == null)
            {
                throw new ViewVerificationException("Can not find field _page");
            }

            _pageDot = _modes.BfSearch<Node>("pageDot");
            if (_pageDot == null)
            {
                throw new ViewVerificationException("Can not find field _pageDot");
            }

            _back.Clicked += OnbackClicked;

            _next.Clicked += OnnextClicked;

            _closeBtn.Clicked += OncloseBtnClicked;
        }

        /// <summary>
        /// The non-Sync forms log and then pass a closure to ContextMarshaller.MarshalAsync with
        /// Game. The closure reads _modes when it runs and sends the string event show to its
        /// StateMachine.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// The Sync forms go through ContextMarshaller.Marshal when marshal is true, the default.
        /// Otherwise they call SendEvent directly on the caller's thread and skip the log line. For
        /// example, Modes_show_Sync(false) sends ParamEvent&lt;string&gt;("show") straight to
        /// _modes.StateMachine and nothing is logged.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// This follows the same pattern with the event name default; the state it leads to is
        /// defined by the Modes state machine, not here.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// The back and next buttons each accept up, dis, play_sound and stop_sound. The literal
        /// string is the only link between each method and the button's state machine.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void back_dis()
        {
            Log.Info("Sending event back dis");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back dis");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void back_play_sound()
        {
            Log.Info("Sending event back play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void back_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back play_sound");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void back_stop_sound()
        {
            Log.Info("Sending event back stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void back_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back stop_sound");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// These are the same four events, sent to _next.StateMachine instead of _back.
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void next_up()
        {
            Log.Info("Sending event next up");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void next_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next up");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void next_play_sound()
        {
            Log.Info("Sending event next play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void next_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next play_sound");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void next_stop_sound()
        {
            Log.Info("Sending event next stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void next_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next stop_sound");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Only sound events are sent to closeBtn; its click still arrives through
        /// OncloseBtnClicked.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Attached to _back.Clicked in InitializeComponent; an override that does not call the
        /// base leaves backClicked unraised.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            backClicked?.Invoke();
        }

        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            nextClicked?.Invoke();
        }

        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            closeBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// Handlers are removed before base.Dispose so the buttons stop calling back into this
        /// view. The null checks keep Dispose from throwing when a field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_back != null) _back.Clicked -= OnbackClicked;

            if (_next != null) _next.Clicked -= OnnextClicked;

            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
