/*
 * Shows the piggy info view by sending the show event to its Modes node through ContextMarshaller,
 * bound to the PiggyGame node.
 */
using Solrivex.Common.Util;
using Pulse;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Views
{
    public class AbstractHeadlinePiggyInfoView
    {
        private readonly IHeadlinePiggyInfoView _view;

        public AbstractHeadlinePiggyInfoView(IHeadlinePiggyInfoView view)
        {
            _view = view;
        }
        
        public void Show()
        {
            ContextMarshaller.Marshal(_view.PiggyGame, () =>
            {
                _view.Modes.SendEvent("show");
            });
        }
    }
}
