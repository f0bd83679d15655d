using System.Collections.Generic;
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    /// <summary>
    /// The album carousel: the shown album between its neighbours and one indicator per album.
    /// </summary>
    public class ViewAlbumV6View : AlbumHLV7AlbumHlAlbumViewBase
    {
        public ViewAlbumV6View(Node root) : base(root)
        {
        }

        /// <summary>
        /// The page indicators in album order, the first album's first.
        /// </summary>
        public List<CheckBoxNode> Indicators => new List<CheckBoxNode>
        {
            CheckboxIndicator_0, CheckboxIndicator_1, CheckboxIndicator_2, CheckboxIndicator_3,
            CheckboxIndicator_4, CheckboxIndicator_5, CheckboxIndicator_6, CheckboxIndicator_7,
            CheckboxIndicator_8, CheckboxIndicator_9, CheckboxIndicator_10, CheckboxIndicator_11
        };
    }
}
