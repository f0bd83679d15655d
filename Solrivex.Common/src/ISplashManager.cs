/*
 * Drives the splash screen: showing and hiding it, login buttons or progress, welcome bonus states
 * and Step progress. It offers tasks for the bonus timer and the end of loading, and events for
 * the two buttons.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Common
{
	public interface ISplashManager
	{
		event Action ConnectBtnClicked;
		event Action LaterBtnClicked;
		bool SplashIsShown { get; }
		Task ShowSplash(bool drawImmediately);
		Task HideSplash();
		void SetSplashDrawOrder(int drawOrder);
		void ShowLoginButtons();
		void ShowLoginButtonsNoAnimation();
		void HideLoginButtons();
		void StartShowingProgress();
		void SetWelcomeBonusPreparing(int freeSpinsBonus);
		void SetWelcomeBonusReady(double coinsBonus, int freeSpinsBonus);
		void Step();
		Task GetWelcomeBonusPreparingTimerTask();
		Task GetLoadingFinishedTask();
	}
}
