/*
 * A base panel view that raises OnUpdate after the base per-frame Update. DicePanelBaseController
 * subscribes to it to run its timer and hide logic every frame.
 */
using System;
using Pulse;
using Pulse.Scene;
using Solrivex.FeaturePlugins.Dice.BaseViews;


namespace Solrivex.FeaturePlugins.Dice.UI
{
  public abstract class DicePanelBaseView : Dice_panel_oldViewBase
  {
    protected DicePanelBaseView(Node root) : base(root)
    {
    }

    public event Action OnUpdate;

    public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
    {
      base.Update(time, transformModel, customModels);
      OnUpdate?.Invoke();
    }
  }
}
