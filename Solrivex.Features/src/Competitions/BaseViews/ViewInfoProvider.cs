/*
 * Maps each competition view-base type to the zip package and scene name it is loaded from,
 * building a new list of fourteen pairs on every call. There are three packages: a single "scene"
 * in collaborationChallenges.zip, ten lobby variants in SolrivexChallengeInLobby.zip, and three
 * popups in SolrivexChallengePopups.zip. Every entry uses AspectType.Undefined.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.View;

namespace Solrivex.Features.Competitions.BaseViews
{
    public class ViewInfoProvider: IViewInfoProvider
    {
        public IList<Tuple<Type, ViewInfo>> GetViewInfos()
        {
            var retVal = new List<Tuple<Type, ViewInfo>>();
            // The only entry taken from collaborationChallenges.zip, using the plain scene name
            // "scene".
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (collaborationChallengesViewBase), new ViewInfo("Features/CollaborationChallenges/collaborationChallenges.zip", "scene",
                AspectType.Undefined)));
            // Each lobby variant's scene name is "scene_" plus the part of its type name between
            // "SolrivexChallengeInLobby_" and "ViewBase", so the bw type maps to "scene_bw". A new
            // variant should follow the same pattern, or it must be given its exact scene name
            // here.
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengeInLobby_bwViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengeInLobby.zip", "scene_bw",
                AspectType.Undefined)));
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengeInLobby_coinsViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengeInLobby.zip", "scene_coins",
                AspectType.Undefined)));
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengeInLobby_coins_packViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengeInLobby.zip", "scene_coins_pack",
                AspectType.Undefined)));
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengeInLobby_fsViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengeInLobby.zip", "scene_fs",
                AspectType.Undefined)));
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengeInLobby_lpViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengeInLobby.zip", "scene_lp",
                AspectType.Undefined)));
            // The five share_of entries mirror the five plain entries above (bw, coins,
            // coins_pack, fs, lp), each with "share_of_" inserted in both the type name and the
            // scene name.
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengeInLobby_share_of_bwViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengeInLobby.zip", "scene_share_of_bw",
                AspectType.Undefined)));
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengeInLobby_share_of_coinsViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengeInLobby.zip", "scene_share_of_coins",
                AspectType.Undefined)));
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengeInLobby_share_of_coins_packViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengeInLobby.zip", "scene_share_of_coins_pack",
                AspectType.Undefined)));
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengeInLobby_share_of_fsViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengeInLobby.zip", "scene_share_of_fs",
                AspectType.Undefined)));
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengeInLobby_share_of_lpViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengeInLobby.zip", "scene_share_of_lp",
                AspectType.Undefined)));
            // Popup scene names join "scene" to the type-name suffix without an underscore, as in
            // "sceneInfoPopup" and "sceneParticipatedPopups".
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengePopupsInfoPopupViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengePopups.zip", "sceneInfoPopup",
                AspectType.Undefined)));
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengePopupsParticipatedPopupsViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengePopups.zip", "sceneParticipatedPopups",
                AspectType.Undefined)));
            // The win popup wrapped by SolrivexChallengePopupsWinViewBase lives in the shared
            // popups package under "sceneWin".
            retVal.Add(new Tuple<Type, ViewInfo>(typeof (SolrivexChallengePopupsWinViewBase), new ViewInfo("Features/CollaborationChallenges/SolrivexChallengePopups.zip", "sceneWin",
                AspectType.Undefined)));

            // The list is new on each call, so a caller that changes it does not affect later
            // calls.
            return retVal;
        }
    }
}
