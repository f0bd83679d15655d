/*
 * Allows icon creation only on page number zero, and only if the inherited once-per-page check
 * also passes.
 */
namespace Solrivex.Features.Common.GameIconsScroll
{
    public abstract class FirstPageOnlyIconFactory : OncePerPageIconFactory
    {
        protected override bool CanCreateIcon(TilePage page)
        {
            return base.CanCreateIcon(page) && page.Number == 0;
        }
    }
}
