/*
 * Lobby panel view that raises OnUpdate on each Update call after its own update work, for
 * controllers that need per-frame hooks.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
  public class AlbumV6LobbyPanel : AlbumHl_panelViewBase, IAlbumV6Panel
  {
    public event Action OnUpdate = () => { }; //This empty action prevents unnecessary null-checking in the update loop

    public AlbumV6LobbyPanel(Node root) : base(root)
    {
    }

    public void Hide(bool animated = false)
    {
      Modes_hide_Sync(true);
    }

    public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
    {
      // The arrow button is moved into its dis state on each update, before the base update runs.
      this.ArrowBtn.SendEventIfNeeded("dis");
      base.Update(time, transformModel, customModels);
      OnUpdate();
    }
  }
}
