/*
 * Opens the win popup for this variant. The spin reward and the paid flag go to the base through
 * the constructor. The shared win view is built over this variant's scene root, together with the
 * shared win controller. Share overrides the base to build a sharing config from this variant's
 * texts and properties and adds the won sum as a formatted coin amount before sharing.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.WheelOfWins.UI;
using Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.UI
{
	public class WheelOfWinsHrrWinOperation : WheelOfWinsWinOperation
	{
		readonly IViewFactory _viewFactory;

		public WheelOfWinsHrrWinOperation(
			WheelOfWinsRewardDTO bonusInfo,
			bool isPaid,
			IOperationContext context,
			IControllerFactory controllerFactory,
			IViewFactory viewFactory,
			ISharingManager sharingManager
		) : base(bonusInfo, isPaid, context, controllerFactory, sharingManager)
		{
			_viewFactory = viewFactory;
		}

		protected override void InitControllerAndView(
			out WheelOfWinsWinController controller,
			out WheelOfWinsWinView view
		)
		{
			// The view comes first because the controller factory needs it.
			view = new WheelOfWinsWinView(
				_viewFactory.CreateRootSceneByViewType<WheelOfWinsPopupsWinPopupViewBase>()
			);

			controller = ControllerFactory.CreateWithView<WheelOfWinsWinController>(
				view,
				this
			);
		}
		
		/// <summary>
		/// Only a token and a sum come in; every other sharing value comes from this variant's
		/// constants, with the general sharing default as the final argument.
		/// </summary>
		public override Task Share(double sum, string giftToken)
		{
			var sharingConfig = SharingManager.CreateSimpleConfig(
				giftToken,
				WheelOfWinsHrrConstants.Sharing.ObjectName,
				WheelOfWinsHrrConstants.Sharing.ActionName,
				WheelOfWinsHrrConstants.Sharing.TitleDefault,
				WheelOfWinsHrrConstants.Sharing.DescriptionDefault,
				WheelOfWinsHrrConstants.Sharing.SharingType,
				WheelOfWinsHrrConstants.Sharing.Properties, Solrivex.Common.Services.Properties.Sharing.Default);
			
			// When no config is produced, the method returns null at once, without adding the sum
			// and without sharing, instead of returning a task.
			if (sharingConfig == null)
				return null;
			
			// The sum goes out under the "sum" parameter name, formatted by
			// NumberFormatter.FormatCoins rather than as a raw double.
			sharingConfig.AddParam(WheelOfWinsHrrConstants.Sharing.SumParamName, 
				NumberFormatter.FormatCoins(sum));

			return SharingManager.DoShare(sharingConfig);
		}
	}
}
