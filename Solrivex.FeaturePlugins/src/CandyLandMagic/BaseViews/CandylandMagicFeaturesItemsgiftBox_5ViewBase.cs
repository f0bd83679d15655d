/*
 * Holds a caller-supplied scene node as a child and exposes its state machine's "challemge",
 * "challemge_show", "challemge_hide" and "default" events as methods. The node is stored in _root
 * and also returned by SceneRoot. Each event can be sent asynchronously through
 * ContextMarshaller.MarshalAsync, or through a _Sync method that either uses
 * ContextMarshaller.Marshal or calls SendEvent directly.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicFeaturesItemsgiftBox_5ViewBase : Node
    {

        protected Node _root;
        public Node SceneRoot { get => _root; }

        /// <summary>
        /// The base node shares root's Game and ContentManager, which are dereferenced before the
        /// body, so a null root throws there. The wrapper takes root's BoundingRect as its own.
        /// </summary>
        public CandylandMagicFeaturesItemsgiftBox_5ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);

            // This assignment follows AddChild, so _root and SceneRoot are null while root is
            // being attached.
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

        void InitializeComponent(Node root)
        {
            _root = root;
        }
    


public void Root_challemge() {
    Log.Info("Sending event Root challemge");
    ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
}

public void Root_challemge_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event Root challemge");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
    } else {
        _root.StateMachine.SendEvent(new ParamEvent<string>("challemge"));
    }
}
public void Root_challemge_show() {
    Log.Info("Sending event Root challemge_show");
    // The ParamEvent is created inside the lambda, so each run of the delegate sends a fresh event
    // object to whatever _root holds at that moment.
    ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show")));
}

/// <summary>
/// The default marshal = true chooses ContextMarshaller.Marshal rather than MarshalAsync. Passing
/// false sends directly from the caller's context.
/// </summary>
public void Root_challemge_show_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event Root challemge_show");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show")));
    } else {
        // The direct path skips logging, so these sends are not visible in the Info log.
        _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show"));
    }
}
public void Root_challemge_hide() {
    Log.Info("Sending event Root challemge_hide");
    ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide")));
}

public void Root_challemge_hide_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event Root challemge_hide");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide")));
    } else {
        _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide"));
    }
}
public void Root_default() {
    Log.Info("Sending event Root default");
    ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
}

public void Root_default_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event Root default");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
    } else {
        _root.StateMachine.SendEvent(new ParamEvent<string>("default"));
    }
}
	/// <summary>
	/// The logger is named after this class through nameof, so renaming the class renames its log
	/// category.
	/// </summary>
	static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(CandylandMagicFeaturesItemsgiftBox_5ViewBase));
	}

}
