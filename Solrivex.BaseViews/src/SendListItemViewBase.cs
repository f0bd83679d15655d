namespace Solrivex.BaseViews
{
    using MetroLog;

    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    /// <summary>
    /// View for 'SendListItem' screen.
    /// </summary>
    public class SendListItemViewBase : Node
    {
        /// <summary>
        /// One logger shared by every instance of this row view, tagged with the class name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SendListItemViewBase");

        /// <summary>
        /// Root node.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// 'sound' node.
        /// </summary>
        protected Node _sound;

        /// <summary>
        /// 'NameText_1' node.
        /// </summary>
        protected TtfTextNode _nameText_1;

        /// <summary>
        /// 'NameText_0' node.
        /// </summary>
        protected TtfTextNode _nameText_0;

        /// <summary>
        /// 'SelectChb' node.
        /// </summary>
        protected CheckBoxNode _selectChb;

        /// <summary>
        /// 'UserAva' node.
        /// </summary>
        protected Node _userAva;

        /// <summary>
        /// Occurs when checkbox 'SelectChb' clicked.
        /// </summary>
        public event System.Action SelectChbClicked;

        /// <summary>
        /// Initializes a new instance of the <see cref="SendListItemViewBase" /> class.
        /// </summary>
        /// <param name="root">The root node.</param>
        public SendListItemViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // The checkbox, both name texts, the avatar and the sound node are all required; a
            // missing one throws and the row is not built.
            this.InitializeComponent(root);
        }

        /// <summary>
        /// Called when the node is initialized.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Called when the node is deinitialized.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        /// <param name="root">The root.</param>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._sound = this._root.BfSearch<Node>("sound");
            if (this._sound == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sound");
            }

            this._nameText_1 = this._root.BfSearch<TtfTextNode>("NameText_1");
            if (this._nameText_1 == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _nameText_1");
            }

            this._nameText_0 = this._root.BfSearch<TtfTextNode>("NameText_0");
            if (this._nameText_0 == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _nameText_0");
            }

            this._selectChb = this._root.BfSearch<CheckBoxNode>("SelectChb");
            if (this._selectChb == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _selectChb");
            }

            this._userAva = this._root.BfSearch<Node>("UserAva");
            if (this._userAva == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _userAva");
            }

            this._selectChb.Clicked += this.OnSelectChbClicked;
        }

        /// <summary>
        /// Send event 'sound' to node 'sound'.
        /// </summary>
        public void sound_sound()
        {
            // Unlike the _Sync methods there is no direct path: the send is always queued through
            // MarshalAsync, and this method does not wait for it to run.
            Log.Info("Sending event sound sound");

            // Marshal execution to main thread
            ContextMarshaller.MarshalAsync(this.Game, () => this._sound.StateMachine.SendEvent(new ParamEvent<string>("sound")));
        }

        /// <summary>
        /// Send event 'dis' to node 'SelectChb'.
        /// </summary>
        /// <param name="marshal">
        /// If marshal is true then execute event on main thread. Use marshal==false for preview purposes only.
        /// </param>
        public void SelectChb_dis_Sync(bool marshal = true)
        {
            // With marshal true the send goes through Marshal to the main thread; false sends
            // immediately on the caller's thread, so that path must already be on the main thread.
            if (marshal)
            {
                // Only the marshalled path logs the send.
                Log.Info("Sending event SelectChb dis");

                // Marshal execution to main thread
                ContextMarshaller.Marshal(this.Game, () => this._selectChb.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                // Direct send with no marshalling.
                this._selectChb.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Send event 'up' to node 'SelectChb'.
        /// </summary>
        /// <param name="marshal">
        /// If marshal is true then execute event on main thread. Use marshal==false for preview purposes only.
        /// </param>
        public void SelectChb_up_Sync(bool marshal = true)
        {
            // Same rule as SelectChb_dis_Sync: true marshals to the main thread, false sends on
            // the current thread.
            if (marshal)
            {
                Log.Info("Sending event SelectChb up");

                // Marshal execution to main thread
                ContextMarshaller.Marshal(this.Game, () => this._selectChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                // Direct send with no marshalling.
                this._selectChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Called when checkbox 'SelectChb' clicked.
        /// </summary>
        protected virtual void OnSelectChbClicked()
        {
            Log.Info("SelectChbClicked");

            // Forward event to parent
            if (this.SelectChbClicked != null)
            {
                // The handler carries no checkbox state, so subscribers must read the state from
                // the checkbox themselves.
                this.SelectChbClicked();
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Null when construction failed before the checkbox was found.
            if (this._selectChb != null)
            {
                this._selectChb.Clicked -= this.OnSelectChbClicked;
            }

            // Base disposal runs after detaching the handler, so the checkbox no longer calls into
            // this row.
            base.Dispose(disposing);
        }
    }
}
