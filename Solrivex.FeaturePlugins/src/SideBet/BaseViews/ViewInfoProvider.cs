/*
 * Lists, for each generated side bet base view type, the bundle path and the scene name it loads
 * from. Several types share one bundle and differ only by scene. For example, the panel and its
 * left variant both use SideBet_panel.zip, with the scenes "scene" and "sceneLeft". Every entry
 * uses AspectType.Undefined, and each call builds a fresh list.
 */
using System.Collections.Generic;
using System;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.SideBet.BaseViews
{
	/// <summary>Автоматически сгенерированный класс поставщика описаний вьюшек сайд-бет</summary>
	public class ViewInfoProvider : IViewInfoProvider
	{
        /// <summary>Список описаний</summary>
        /// <returns>Список кортежей &lt;тип_контроллера, описание_вьюшки&gt;</returns>
		public IList<Tuple<Type, ViewInfo>> GetViewInfos()
		{	
			var result = new List<Tuple<Type, ViewInfo>>();

			result.Add(new Tuple<Type, ViewInfo>(typeof(SideBet_panelViewBase), 
			new ViewInfo("Features/SideBet/SideBet_panel.zip", "scene"
			,new [] { AspectType.Undefined }
			)));

			result.Add(new Tuple<Type, ViewInfo>(typeof(SideBet_panelLeftViewBase), 
			new ViewInfo("Features/SideBet/SideBet_panel.zip", "sceneLeft"
			,new [] { AspectType.Undefined }
			)));

			// The items bundle holds the inbox, badge and success views, with one scene each.
			result.Add(new Tuple<Type, ViewInfo>(typeof(SideBetItemsfinishUpChallengeInboxViewBase), 
			new ViewInfo("Features/SideBet/SideBetItems.zip", "finishUpChallengeInbox"
			,new [] { AspectType.Undefined }
			)));

			result.Add(new Tuple<Type, ViewInfo>(typeof(SideBetItemsside_bets_currency_lobby_badgeViewBase), 
			new ViewInfo("Features/SideBet/SideBetItems.zip", "side_bets_currency_lobby_badge"
			,new [] { AspectType.Undefined }
			)));

			result.Add(new Tuple<Type, ViewInfo>(typeof(SideBetItemsside_bets_currency_successViewBase), 
			new ViewInfo("Features/SideBet/SideBetItems.zip", "side_bets_currency_success"
			,new [] { AspectType.Undefined }
			)));

			// The popups bundle holds a shared scene plus one scene per popup, and each base type
			// below picks its own scene name from it.
			result.Add(new Tuple<Type, ViewInfo>(typeof(SideBetPopupsViewBase), 
			new ViewInfo("Features/SideBet/SideBetPopups.zip", "scene"
			,new [] { AspectType.Undefined }
			)));

			result.Add(new Tuple<Type, ViewInfo>(typeof(SideBetPopupsCompletedPopupViewBase), 
			new ViewInfo("Features/SideBet/SideBetPopups.zip", "sceneCompletedPopup"
			,new [] { AspectType.Undefined }
			)));

			result.Add(new Tuple<Type, ViewInfo>(typeof(SideBetPopupsFailedPopupViewBase), 
			new ViewInfo("Features/SideBet/SideBetPopups.zip", "sceneFailedPopup"
			,new [] { AspectType.Undefined }
			)));

			result.Add(new Tuple<Type, ViewInfo>(typeof(SideBetPopupstaskSceneViewBase), 
			new ViewInfo("Features/SideBet/SideBetPopups.zip", "taskScene"
			,new [] { AspectType.Undefined }
			)));

			return result;
		}
	}
}
