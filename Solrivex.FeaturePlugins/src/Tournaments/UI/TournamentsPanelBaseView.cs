/*
 * Gives tournament panel views a fixed draw order of 970 and raises OnUpdate after each frame's
 * base update. The panel controller uses that event to refresh its timer and sides.
 */
using System;
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.UI {

  public abstract class TournamentsPanelBaseView : Tournaments_panelViewBase {

    public event Action OnUpdate;


    protected TournamentsPanelBaseView(Node root)
      : base(root) {
      DrawOrder = 970;
    }


    public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels) {
      base.Update(time, transformModel, customModels);

      OnUpdate?.Invoke();
    }

  }

}
