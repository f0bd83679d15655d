/*
 * Right-hand slot panel view built on the generated panel view base. It hands its show, hide,
 * minimize and maximize calls to a PuzzleHlSlotPanel created over itself. Each frame it runs the
 * base update and then raises OnUpdate for subscribers.
 */
using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.PuzzleHl.BaseViews;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.FeaturePlugins.PuzzleHl.UI;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Pulse;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.Slots
{
  public class PuzzleHlSlotPanelRight : PuzzleHl_panel_oldViewBase, IPuzzleHlPanel, IPuzzleHlTimerView, IPuzzleSlotIndicator
  {
    private readonly PuzzleHlSlotPanel _slotPanel;

    public event Action OnUpdate;

    public bool IsHidden { get; set; }

    /// <summary>
    /// Forwards to the base view's touch flag, so the interface member reaches it.
    /// </summary>
    public bool IsTouchable
    {
      get => base.IsTouchable;
      set => base.IsTouchable = value;
    }

    public bool IsMinimized { get; set; }

    public PuzzleHlSlotPanelRight(Node root, IPuzzleHlClientEvents featureClientEvents)
      : base(root)
    {
      // Created in the constructor body, so the base constructor has already built the view from
      // root when the helper receives it.
      _slotPanel = new PuzzleHlSlotPanel(this, featureClientEvents);
    }

    public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
    {
      base.Update(time, transformModel, customModels);
      // Raised after the base update, so subscribers see this frame's state; the null check allows
      // the panel to run with no subscribers.
      OnUpdate?.Invoke();
    }

    public void Hide() => _slotPanel.Hide();

    public void Hide(bool animated) => _slotPanel.Hide(animated);

    public void Show(bool animated) => _slotPanel.Show(animated);

    public void Minimize() => _slotPanel.Minimize();

    public void Maximize() => _slotPanel.Maximize();
  }
}
