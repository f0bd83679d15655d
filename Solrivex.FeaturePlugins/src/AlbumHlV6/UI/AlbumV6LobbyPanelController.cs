/*
 * Controls the lobby album panel and owns one AlbumV6PanelSubController child. It pulses the album
 * button on each panel update. When the manager reports received packs, it refreshes the child's
 * view and the panel's pack count.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
  public class AlbumV6LobbyPanelController : CompositeController<IOperation, AlbumV6LobbyPanel>
  {
    private readonly IAlbumV6Manager _albumManager;

    public AlbumV6LobbyPanelController(AlbumV6LobbyPanel view, IOperation operation, IAlbumV6Manager albumManager)
      : base(view, operation)
    {
      _albumManager = albumManager;
    }

    protected override void OnInitialize()
    {
      base.OnInitialize();
      SetupActionEventHandler<List<AlbumV6PackType>>(
        act => _albumManager.PackReceived += act,
        act => _albumManager.PackReceived -= act,
        PackReceived);

      // Attached here and detached in OnStop, so a stopped controller no longer reacts to panel
      // updates.
      View.OnUpdate += OnUpdate;
    }

    protected override void OnStop()
    {
      base.OnStop();
      View.OnUpdate -= OnUpdate;
    }

    private void OnUpdate()
    {
      View.AlbumBtn.SendEvent("up");
    }

    private void PackReceived(List<AlbumV6PackType> types)
    {
      GetChild<AlbumV6PanelSubController>().UpdateView();
      // The count is the total across all pack types, not only the types in the received list.
      View.SetCardPacksCount(_albumManager, _albumManager.State.Packs.GetAllPackCount());
    }

    public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes => new List<CompositeChildRegistration>
    {
      new CompositeChildRegistration(typeof(AlbumV6PanelSubController), true),
    };
  }
}
