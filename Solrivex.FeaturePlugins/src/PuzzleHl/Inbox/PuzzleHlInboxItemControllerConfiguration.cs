/*
 * Builds the controller for a puzzle inbox item, and returns null for views of any other kind.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.FeaturePlugins.PuzzleHl.UI;

namespace Solrivex.FeaturePlugins.PuzzleHl.Inbox
{
  class PuzzleHlInboxItemControllerConfiguration : IInboxItemControllerConfiguration
  {
    public IInBoxItemViewController CreateInBoxItemViewController(ILifetimeScope lifetimeScope, IInBoxItemView itemView, InboxPopupController inboxController)
    {
      if (itemView is IPuzzleInboxView view)
      {
        // The Autofac scope supplies the controller's other dependencies. The positional
        // parameters pin the inbox popup controller to constructor argument 0 and the view to
        // argument 1, so their order must match that constructor.
        return lifetimeScope.Resolve<PuzzleHlInboxGiftController>(
          new PositionalParameter(0, inboxController),
          new PositionalParameter(1, view));
      }

      return null;
    }
  }
}
