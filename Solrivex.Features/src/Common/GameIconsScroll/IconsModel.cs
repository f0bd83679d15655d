/*
 * Pairs a list of icon models with a settable current index. It keeps the caller's list object
 * itself, so later changes to that list show here.
 */
using System.Collections.Generic;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class IconsModel
    {
        public List<GameIconModel> Icons { get; private set; }
        public int CurrentIndex { get; set; }
        
        public IconsModel(List<GameIconModel> icons)
        {
            Icons = icons;
        }
        
    }
}
