/*
 * Wraps the lobby's node tree and exposes commands that drive the background sound node's state
 * machine. The constructor attaches the root, copies its bounds and resolves Lobby, then BgSound
 * and TopPanelContainer beneath it. Every play or stop command relies on _bgSound having been
 * found there.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews {
  public class LobbyViewBase : Node {

    protected Node _root;
    protected Node _lobby;
    protected Node _bgSound;
    protected Node _topPanelContainer;

    public LobbyViewBase(Node root)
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
    /// Lobby is resolved first because BgSound and TopPanelContainer are searched inside it rather
    /// than from the root.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _lobby = _root.BfSearch<Node>("Lobby");
      if (_lobby == null) throw new ViewVerificationException("Can not find field _lobby");
      _bgSound = _lobby.BfSearch<Node>("BgSound");
      if (_bgSound == null) throw new ViewVerificationException("Can not find field _bgSound");
      _topPanelContainer = _lobby.BfSearch<Node>("TopPanelContainer");
      if (_topPanelContainer == null) throw new ViewVerificationException("Can not find field _topPanelContainer");
    }

    #region SEND EVENTS
    public void BgSound_play()
    {
      Log.Info("Sending event BgSound play");
      // Hands the send to ContextMarshaller through MarshalAsync, whereas the _Sync variant uses
      // Marshal.
      ContextMarshaller.MarshalAsync(Game, () => {
        _bgSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
      });
    }

    public void BgSound_play_Sync(bool marshal = true)
    {
      // With marshal set to false, the event is sent directly on the calling thread, skipping both
      // the marshaller and the log line.
      if (marshal) {
        Log.Info("Sending event BgSound play");
        ContextMarshaller.Marshal(Game, () => {
          _bgSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
        });
        return;
      }
      _bgSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
    }

    public void BgSound_stop()
    {
      Log.Info("Sending event BgSound stop");
      ContextMarshaller.MarshalAsync(Game, () => {
        _bgSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
      });
    }

    public void BgSound_stop_Sync(bool marshal = true)
    {
      if (marshal) {
        Log.Info("Sending event BgSound stop");
        ContextMarshaller.Marshal(Game, () => {
          _bgSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
        });
        return;
      }
      _bgSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
    }
    #endregion




    private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyViewBase");
  }


}
