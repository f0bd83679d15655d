/*
 * A popup view that finds the sector slots in its scene, fills each slot with a sector view, and
 * re-raises every frame update through OnUpdate. Sectors and SectorHolders grow in step, so the
 * same index in both lists names a sector and the node it is attached to.
 */
using System;
using System.Collections.Generic;
using Solrivex.FeaturePlugins.EndlessOffer.BaseViews;
using Solrivex.Features.Common.MarketingResources;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.EndlessOffer.Services;

namespace Solrivex.FeaturePlugins.EndlessOffer.UI
{
  public class EndlessOfferPopupView : EndlessOfferViewBase
  {
    private const string SectorScene = "sectorRegular.scene";  
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<EndlessOfferPopupView>();
    private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
    private readonly IViewFactory _viewFactory;
    private readonly IEndlessOfferResourceLoader _endlessOfferResourceLoader;

    public bool IsCustomScene { get; set; }

    public List<Node> SectorHolders { get; } = new List<Node>();
    public List<EndlessOfferSectorView> Sectors { get; } = new List<EndlessOfferSectorView>();
    
    /// <summary>
    /// Starts with an empty handler, so Update can invoke it without a null check even when nobody
    /// has subscribed.
    /// </summary>
    public event Action OnUpdate = () => { };

    public EndlessOfferPopupView(
      Node root,
      IDefaultSceneLoaderConfiguration defaultSceneLoader,
      IViewFactory viewFactory,
      IEndlessOfferResourceLoader endlessOfferResourceLoader
    ) : base(root)
    {
      _defaultSceneLoader = defaultSceneLoader;
      _viewFactory = viewFactory;
      _endlessOfferResourceLoader = endlessOfferResourceLoader;
    }

    public void CreateSectors()
    {
      // Holders are found by consecutive ids starting at sectorHolder_0, and the loop stops at the
      // first missing one. A gap such as _0, _1, _3 therefore yields only two sectors, and a scene
      // without _0 yields none.
      ContextMarshaller.Marshal(Game, () =>
      {
        var i = 0;
        while (true)
        {
          var node = FindById($"sectorHolder_{i++}");
          if (node == null)//no elements left
            return;

          var view = CreateSectorView();
            
          view.Initialize();
          SectorHolders.Add(node);
          Sectors.Add(view);
          node.AddChild(view);
        }
      });
    }

    private EndlessOfferSectorView CreateSectorView()
    {
      EndlessOfferSectorView result = null;
      if (IsCustomScene)
      {
        result = _endlessOfferResourceLoader.CreateCustomScene<EndlessOfferSectorView>(SectorScene);
      }

      // Falls back to the view factory's default sector when the view is not custom or when the
      // custom scene returns null.
      return result ?? _viewFactory.CreateView<EndlessOfferSectorView>();
    }
    
    public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
    {
      base.Update(time, transformModel, customModels);
      OnUpdate();
    }
  }
}
