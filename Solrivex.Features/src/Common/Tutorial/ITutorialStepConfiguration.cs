using System;
using System.Threading.Tasks;

namespace Solrivex.Features.Common.Tutorial
{
	/// <summary>
	/// The With methods return the same instance, so they can be chained. Each one sets the
	/// matching property.
	/// </summary>
	public interface ITutorialStepConfiguration
	{
		/// <summary>
		/// Adds a step name and returns original instance.
		/// </summary>
		ITutorialStepConfiguration WithName( string stepName );

		/// <summary>
		/// Adds timeout callback using specified duration and returns original instance.
		/// </summary>
		ITutorialStepConfiguration WithTimeout( int tutorialStepDuration, Func<Task> onTimeout = null );

		/// <summary>
		/// Adds enter action and returns the same instance.
		/// </summary>
		ITutorialStepConfiguration WithEnterAction( Action action );

		/// <summary>
		/// Adds exit action and returns the same instance.
		/// </summary>
		ITutorialStepConfiguration WithExitAction( Action action );

		/// <summary>
		/// Adds enter await task and returns the same instance.
		/// </summary>
		ITutorialStepConfiguration WithEnterAwait(Task enterTask);

		/// <summary>
		/// Adds exit await task and returns the same instance.
		/// </summary>
		ITutorialStepConfiguration WithExitAwait(Task enterTask);

		/// <summary>
		/// Enter and exit actions set by WithEnterAction and WithExitAction.
		/// </summary>
		Action EnterAction { get; }
		Action ExitAction { get; }
		string EnterState { get; }
		string ExitState { get; }

		// with methods adds public access to property
		string Name { get; }
		/// <summary>
		/// Set by WithTimeout. It may be null, because onTimeout defaults to null.
		/// </summary>
		Func<Task> OnTimeout { get; }
		/// <summary>
		/// The tutorialStepDuration passed to WithTimeout.
		/// </summary>
		int Duration { get; }
		/// <summary>
		/// Tasks set by WithEnterAwait and WithExitAwait.
		/// </summary>
		Task EnterTask { get; }
		Task ExitTask { get; }
	}
}
