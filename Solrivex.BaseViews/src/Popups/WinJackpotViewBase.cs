/*
 * Wraps a loaded layout node as a popup whose WinStates node holds a win text, a share checkbox
 * and a collect button. All three are looked up only inside WinStates, exposed through read-only
 * properties, and the two clickable ones are routed to public events. Three methods switch
 * WinStates' state machine by the event names "major", "minor" and "grand". Each of these either
 * goes through ContextMarshaller.Marshal with logging, or sends directly without it. Dispose
 * detaches the two click handlers before base disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
    // ReSharper disable once CheckNamespace
    // ReSharper disable once InconsistentNaming
    public class WinJackpotViewBase : Node
    {
        #region Log

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WinJackpotViewBase");

        #endregion

        protected Node _root;
        protected Node _winStates;
        protected BitmapTextNode _winText;
        protected CheckBoxNode _shareCheckbox;
        protected ButtonNode _collectBtn;

        /// <summary>
        /// After a successful construction these properties never return null, because the
        /// constructor throws if any of the nodes is missing. They are get-only, and _winStates has
        /// no property at all.
        /// </summary>
        public BitmapTextNode WinText { get { return _winText; } }
        public CheckBoxNode ShareCheckbox { get { return _shareCheckbox; } }
        public ButtonNode CollectBtn { get { return _collectBtn; } }

        public WinJackpotViewBase(Node root)
            : base(root.Game, root.ContentManager)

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
        /// _winStates must be found and checked first, because the next three searches start from
        /// it. A node named WinText outside WinStates is therefore not found, and construction
        /// fails.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;

            _winStates = _root.BfSearch<Node>("WinStates");
            if (_winStates == null) throw new ViewVerificationException("Can not find field _winStates");
            _winText = _winStates.BfSearch<BitmapTextNode>("WinText");
            if (_winText == null) throw new ViewVerificationException("Can not find field _winText");
            _shareCheckbox = _winStates.BfSearch<CheckBoxNode>("ShareCheckbox");
            if (_shareCheckbox == null) throw new ViewVerificationException("Can not find field _shareCheckbox");
            _collectBtn = _winStates.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");

            _shareCheckbox.Clicked += OnShareCheckboxClicked;
            _collectBtn.Clicked += OnCollectBtnClicked;
        }

        /// <summary>
        /// With marshal true, the send is logged and handed to ContextMarshaller.Marshal with this
        /// view's Game. This is not the MarshalAsync used by the other popups' event methods. With
        /// marshal false, the same "major" event is sent on the calling thread and nothing is
        /// logged.
        /// </summary>
        public void WinStates_major_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates major");

                ContextMarshaller.Marshal(Game, () =>
                        {
                            _winStates.StateMachine.SendEvent(new ParamEvent<string>("major"));
                        });
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("major"));
            }
        }

        /// <summary>
        /// Same two paths as WinStates_major_Sync, differing only in the "minor" event string.
        /// Passing false skips both the marshaller and the log line.
        /// </summary>
        public void WinStates_minor_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates minor");

                ContextMarshaller.Marshal(Game, () =>
                        {
                            _winStates.StateMachine.SendEvent(new ParamEvent<string>("minor"));
                        });
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("minor"));
            }
        }

        /// <summary>
        /// Same two paths, sending "grand". The default marshal=true means a bare call goes through
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void WinStates_grand_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates grand");

                ContextMarshaller.Marshal(Game, () =>
                        {
                            _winStates.StateMachine.SendEvent(new ParamEvent<string>("grand"));
                        });
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("grand"));
            }
        }

        public event Action ShareCheckboxClicked;

        protected virtual void OnShareCheckboxClicked()
        {
            Log.Info("ShareCheckboxClicked");

            var handler = ShareCheckboxClicked;
            if (handler != null) handler();
        }

        public event Action CollectBtnClicked;

        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");

            // The local copy keeps a concurrent unsubscribe from leaving a null between the check
            // and the call.
            var handler = CollectBtnClicked;
            if (handler != null) handler();
        }


        #region Dispose
        
        /// <summary>
        /// The guards let Dispose run without throwing when either field was never assigned. Only
        /// the two click subscriptions need undoing, because the state-machine methods attach
        /// nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_shareCheckbox != null) _shareCheckbox.Clicked -= OnShareCheckboxClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;

            base.Dispose(disposing);
        }

        #endregion
    }
}
