/*
 * Builds a list that pairs each CloverChase view base type with the archive path and scene name it
 * loads from, and every entry passes AspectType.Undefined. Three archives are used: the main
 * archive holds the coin and scene views, a lobby archive holds one view, and a popup archive
 * holds four views.
 */
using Solrivex.Common.View;
using System;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.CloverChase.BaseViews
{
    /// <summary>
    /// Maps each CloverChase view base type to the archive and scene it loads from, all for the
    /// mobile aspect.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
        public IList<Tuple<Type, ViewInfo>> GetViewInfos()
        {
            var infos = new List<Tuple<Type, ViewInfo>>();

            // The popup archive holds several scenes, so the scene name, not the archive, tells
            // these entries apart.
            infos.Add(new Tuple<Type, Solrivex.Common.View.ViewInfo>(typeof(CloverChasecoinViewBase),
                new ViewInfo("Features/CloverChase/CloverChase.zip", "coin", AspectType.Undefined)));

            // This entry shares its archive with the coin entry above, and only the scene name
            // separates them: "scene" here, "coin" there.
            infos.Add(new Tuple<Type, Solrivex.Common.View.ViewInfo>(typeof(CloverChaseViewBase),
                new ViewInfo("Features/CloverChase/CloverChase.zip", "scene", AspectType.Undefined)));

            // This entry reuses the scene name "scene" from the entry above but loads from another
            // archive, so only the path and scene name together identify a view.
            infos.Add(new Tuple<Type, Solrivex.Common.View.ViewInfo>(typeof(CloverChaseInLobbyViewBase),
                new ViewInfo("Features/CloverChase/CloverChaseInLobby.zip", "scene", AspectType.Undefined)));

            infos.Add(new Tuple<Type, Solrivex.Common.View.ViewInfo>(typeof(CloverChasePopupsCloverEndChallengeViewBase),
                new ViewInfo("Features/CloverChase/CloverChasePopups.zip", "sceneCloverEndChallenge", AspectType.Undefined)));

            infos.Add(new Tuple<Type, Solrivex.Common.View.ViewInfo>(typeof(CloverChasePopupsCloverEndPromotionViewBase),
                new ViewInfo("Features/CloverChase/CloverChasePopups.zip", "sceneCloverEndPromotion", AspectType.Undefined)));

            infos.Add(new Tuple<Type, Solrivex.Common.View.ViewInfo>(typeof(CloverChasePopupsCloverEndRoundViewBase),
                new ViewInfo("Features/CloverChase/CloverChasePopups.zip", "sceneCloverEndRound", AspectType.Undefined)));

            infos.Add(new Tuple<Type, Solrivex.Common.View.ViewInfo>(typeof(CloverChasePopupsCloverInfoPopupViewBase),
                new ViewInfo("Features/CloverChase/CloverChasePopups.zip", "sceneCloverInfoPopup", AspectType.Undefined)));

            // Each call builds a new list, so a caller can change the returned list without
            // affecting later calls.
            return infos;
        }
    }
}
