/*
 * Lets each factory instance add at most one icon per page number. A page number is recorded after
 * a successful add, and creation is refused for that number from then on.
 */
using System.Collections.Generic;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public abstract class OncePerPageIconFactory : IconFactoryBase
    {
        /// <summary>
        /// Gains one entry per successful add and is never cleared, so a page number stays blocked
        /// for the lifetime of the factory.
        /// </summary>
        private readonly List<int> _processedPages = new List<int>();

        protected override bool CanCreateIcon(TilePage page)
        {
            return !_processedPages.Contains(page.Number);
        }

        protected override void ProcessAddedIcon(TileIconBase res, TilePage page)
        {
            _processedPages.Add(page.Number);
        }
    }
}
