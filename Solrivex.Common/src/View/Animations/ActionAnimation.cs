/*
 * Wraps a single action as an animation: Play moves onto the game's context, runs the action once
 * with no tweening, and logs before and after.
 */
using System;
using System.Threading.Tasks;
using MetroLog;
using Pulse;

namespace Solrivex.Common.View.Animations
{
	public class ActionAnimation : IAnimation
	{
		private readonly Game _game;
		private readonly Action _action;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ActionAnimation));

		public ActionAnimation(Game game, Action action)
		{
			_game = game;
			_action = action;
		}

		public async Task Play()
		{
			Log.Debug("Start Animation.Play");
			await SwitchContext.To(_game);
			_action();
			Log.Debug("Finished Animation.Play");
		}
	}
}
