/*
 * Closes the tutorial view by syncing the tutorial_1_end mode with true, and always reports the
 * close as accepted.
 */
namespace Solrivex.FeaturePlugins.HeadlinePiggy.Views
{
    public class AbstractHeadlinePiggyTutorialView
    {
        private readonly IHeadlinePiggyTutorialView _view;
        
        public AbstractHeadlinePiggyTutorialView(IHeadlinePiggyTutorialView view)
        {
            _view = view;
        }
        
        public bool TryClose()
        {
            _view.Modes_tutorial_1_end_Sync(true);
            return true;
        }
    }
}
