using System;
using System.Threading.Tasks;

namespace Solrivex.Features.Common.Tutorial
{
	/// <summary>
	/// Provides API to controll tutorial steps on Game or Lobby screens.
	/// </summary>
	public interface ITutorialRunner : IDisposable
	{
		/// <summary>
		/// Starts tutorial step.
		/// </summary>
		Task Start();

		/// <summary>
		/// Ends current tutorial step.
		/// </summary>
		/// <param name="stepName">Tutorial step name to indentify server request.</param>
		Task FinishStep(string stepName);

		/// <summary>
		/// Returns true if tutorial step with specified name is running.
		/// </summary>
		/// <param name="stepName">Step name to check.</param>
		bool IsRunning(string stepName);

		/// <summary>
		/// Returns true if tutorial step has been started.
		/// </summary>
		bool IsRunning();

		/// <summary>
		/// Returns disposable token to SUSPEND tutorial timers between GetTutorialToken() and Dispose().
		/// </summary>
		IDisposable SuspendTimers();
		
		/// <summary>
		/// Completely hides the current step. TR will be destroyed. In case of remote TR, will stop listening for remote events (otherwise TR would try to FinishStep).
		/// </summary>
		Task HideCurrentStep();

		/// <summary>
		/// Raised with the configuration of the step that finished.
		/// </summary>
		event Action<ITutorialStepConfiguration> TaskFinished;
	}
}
