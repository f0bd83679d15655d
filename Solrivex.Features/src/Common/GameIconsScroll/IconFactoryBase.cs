/*
 * Template for tile icon factories. Subclasses supply the icon through InnerCreateIcon, and may
 * override CanCreateIcon as a gate and ProcessAddedIcon as a hook that runs after a successful
 * add. AddIcon places the icon only when it is non-null and the page can fit it, and calls the
 * hook only in that case. CreateIcon returns a new icon without adding it to the page or calling
 * the hook.
 */
namespace Solrivex.Features.Common.GameIconsScroll
{
    public abstract class IconFactoryBase : ITileIconFactory
    {
        public abstract TileIconFactoryType FactoryType { get; }

        protected abstract TileIconBase InnerCreateIcon(TilePage page);

        public bool AddIcon(TilePage page)
        {
            if (!CanCreateIcon(page))
            {
                return false;
            }

            // An icon that is null or does not fit is dropped and false is returned without
            // calling the hook, so a once-per-page subclass can still try that page again.
            TileIconBase res = InnerCreateIcon(page);
            if(res != null && page.CanFit(res))
            {
                page.AddIcon(res);
                ProcessAddedIcon(res, page);
                return true;
            }

            return false;
        }

        public TileIconBase CreateIcon(TilePage page)
        {
            if (!CanCreateIcon(page))
            {
                return null;
            }
            
            return InnerCreateIcon(page);
        }

        protected virtual bool CanCreateIcon(TilePage page)
        {
            return true;
        }

        protected virtual void ProcessAddedIcon(TileIconBase res, TilePage page)
        {
        }
    }
}
