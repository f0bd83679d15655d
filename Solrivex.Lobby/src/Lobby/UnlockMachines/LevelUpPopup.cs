/*
 * Popup view for a level-up that shows the level's number and coin bonus, exposes the collect
 * button's center, and offers a share checkbox whose state callers read.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.UnlockMachines{
	public class LevelUpPopup : LevelUpViewBase{

		public LevelUpPopup(Node root)
			: base(root){ }

		public ScrollNode ScrollNode { get; private set; }

		public bool SharingChecked{
			get { return _shareChb.Down; }
		}

		public void ShowSharingCheckbox(bool sharingDefault){
			// Runs on the Game's context; the "up" event resets the checkbox's visual state before
			// Down applies the default.
			ContextMarshaller.MarshalAsync(Game, () => {
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
				_shareChb.Down = sharingDefault;
			});
		}

		public Vector2D GetCollectPosition(){
			return _collectBtn.GetNodeCenter();
		}

		public void SetLevel(LevelConfig levelConfig){
			_coinsText.Text = NumberFormatter.Format(levelConfig.BalanceBonus);
			_level.Text = NumberFormatter.Format(levelConfig.LevelNumber);
		}
	}
}
