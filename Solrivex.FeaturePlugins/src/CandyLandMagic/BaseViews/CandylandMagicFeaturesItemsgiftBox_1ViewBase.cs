/*
 * Hosts a prebuilt scene node as its child and exposes calls that send fixed string events to that
 * node's state machine. Construction copies the root's bounds, adds it as a child and stores it in
 * _root, which all event methods use. Each event comes as a pair. The plain method always goes
 * through ContextMarshaller.MarshalAsync. The _Sync method goes through ContextMarshaller.Marshal
 * unless marshal is false, in which case SendEvent is called directly.
 */
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews {
  public class CandylandMagicFeaturesItemsgiftBox_1ViewBase : Node {
    private void InitializeComponent(Pulse.Scene.Node root) {
      _root = root;
    }
    protected Pulse.Scene.Node _root;
    public Pulse.Scene.Node SceneRoot { get { return _root; } }
    /// <summary>
    /// root must not be null: root.Game and root.ContentManager are read in the base constructor
    /// call, so the wrapper inherits the root's game and content manager.
    /// </summary>
    public CandylandMagicFeaturesItemsgiftBox_1ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
      Log.Trace("Constructor");
      BoundingRect = root.BoundingRect;
      AddChild(root);
      // Only this call sets _root, so SceneRoot and the event methods need the constructor to have
      // run fully.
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
    public void Root_challemge()  {
      Log.Info("Sending event Root challemge");
      ContextMarshaller.MarshalAsync(_root.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
    }
    public void Root_challemge_Sync(bool marshal = true)  {
      if (marshal) {
        Log.Info("Sending event Root challemge");
        ContextMarshaller.Marshal(_root.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
      } else {
        _root.StateMachine.SendEvent(new ParamEvent<string>("challemge"));
      }
    }
    public void Root_challemge_show()  {
      Log.Info("Sending event Root challemge_show");
      // Only the string literal sets these event methods apart; each call creates a fresh
      // ParamEvent<string>.
      ContextMarshaller.MarshalAsync(_root.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show")));
    }
    public void Root_challemge_show_Sync(bool marshal = true)  {
      if (marshal) {
        Log.Info("Sending event Root challemge_show");
        ContextMarshaller.Marshal(_root.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show")));
      } else {
        // This path skips ContextMarshaller and the Info log, so SendEvent runs on whatever thread
        // called this method.
        _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show"));
      }
    }
    public void Root_challemge_hide()  {
      Log.Info("Sending event Root challemge_hide");
      ContextMarshaller.MarshalAsync(_root.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide")));
    }
    public void Root_challemge_hide_Sync(bool marshal = true)  {
      if (marshal) {
        Log.Info("Sending event Root challemge_hide");
        ContextMarshaller.Marshal(_root.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide")));
      } else {
        _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide"));
      }
    }
    public void Root_default()  {
      Log.Info("Sending event Root default");
      ContextMarshaller.MarshalAsync(_root.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }
    public void Root_default_Sync(bool marshal = true)  {
      if (marshal) {
        Log.Info("Sending event Root default");
        ContextMarshaller.Marshal(_root.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
      } else {
        _root.StateMachine.SendEvent(new ParamEvent<string>("default"));
      }
    }
        #region Logging
        /// <summary>
        /// The logger is static, so all instances of this class share it.
        /// </summary>
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CandylandMagicFeaturesItemsgiftBox_1ViewBase>();
        #endregion
  }
}
