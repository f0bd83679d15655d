using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace SlotTestEngine
{
	/// <summary>
	/// Level-up service for tests that unlocks nothing and never downloads machines.
	/// </summary>
	internal class TestLevelUpService : IUnlockMachinesService
	{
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
