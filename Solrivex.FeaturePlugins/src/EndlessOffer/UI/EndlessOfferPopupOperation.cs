/*
 * Opens the endless offer popup only from a custom scene supplied by the resource loader, and
 * gives up when that scene is unavailable. On success it marks the view as custom, builds its
 * sectors, and then creates the controller bound to that view and to this operation. That order
 * means the sectors already exist when the controller receives the view.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.EndlessOffer.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.EndlessOffer.UI
{
  public class EndlessOfferPopupOperation : PopupOperation<EndlessOfferPopupController, EndlessOfferPopupView, VoidType>
  {
    private const string SceneName = "scene.scene";
    private readonly IEndlessOfferResourceLoader _endlessOfferResourceLoader;
    private readonly IViewFactory _viewFactory;

    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<EndlessOfferPopupOperation>();

    public EndlessOfferPopupOperation(
      IOperationContext context,
      IControllerFactory controllerFactory,
      IEndlessOfferResourceLoader endlessOfferResourceLoader,
      IViewFactory viewFactory
    ) : base(context, controllerFactory)
    {
      _endlessOfferResourceLoader = endlessOfferResourceLoader;
      _viewFactory = viewFactory;
    }

    protected override void InitControllerAndView(out EndlessOfferPopupController controller, out EndlessOfferPopupView view)
    {
      view = null;
      if (_endlessOfferResourceLoader.CustomSceneExists())
      {
        view = _endlessOfferResourceLoader.CreateCustomScene<EndlessOfferPopupView>(SceneName);
      }

      // On failure the operation completes at once with VoidType.Value and hands back null for
      // both out values.
      if (view == null)//should never happen
      {
        Log.Error("InitControllerAndView: Custom scene does not exist or it has not been loaded yet");
        Complete(VoidType.Value);

        controller = null;
        view = null;
      }
      else
      {
        // IsCustomScene must be set before CreateSectors, because sector creation reads it to
        // decide whether each sector also comes from the custom scene.
        view.IsCustomScene = true;
        view.CreateSectors();
        controller = ControllerFactory.CreateWithView<EndlessOfferPopupController>(view, this);
      }
    }
    
    public override bool HandleBackKey()
    {
      // work anyway to allow call close from popup queue  
      return true;
    }
    
  }
}
