using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace SlotTestEngine
{
	/// <summary>
	/// Level-up service for tests that unlocks nothing and never downloads machines: the simulator
	/// keeps no player level, so no level-up is ever due.
	/// </summary>
	internal class TestLevelUpService : IUnlockMachinesService, ILevelUpService
	{
		public event System.Action<int> AfterLevelUp;

		public Task<LevelUpResult> UnlockForCurrentLevel(LevelUpState levelUpConfiguration, IOperationContext context, ILevelUpNotificationView notificationView, System.Action<bool> beforePopupAction, bool closeAfterDelay = false, bool isHigherMaxBetAvailable = false)
		{
			return Task.FromResult(LevelUpResult.Empty);
		}

		public Task<LevelUpResult> ToastUnlockForCurrentLevel(LevelUpState levelUpConfiguration, ILevelUpNotificationView notificationView)
		{
			return Task.FromResult(LevelUpResult.Empty);
		}

		public Task<LevelUpState> GetUnlockForCurrentLevelConfiguration()
		{
			// The default state is the one with no level-up required.
			return Task.FromResult(new LevelUpState());
		}

		public Task<LevelUpResult> UnlockForCurrentLevel(IOperationContext context, ILevelUpNotificationView notificationView, System.Action<bool> beforePopupAction, bool closeAfterDelay = false, bool isHigherMaxBetAvailable = false)
		{
			// An already completed empty result lets callers await it; no popup is shown.
			return Task.FromResult(LevelUpResult.Empty);
		}

		public void DownloadForNextLevel()
		{
			// пропускаем логику загруки машин при левелап.
		}

	    public void ResetCurrentLevel()
	    {
            // none variant to service in tests
	    }
	}
}
