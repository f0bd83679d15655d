/*
 * Base for tweened tree animations. Play switches to the game's context, calls PrepareTree and
 * runs the action from CreateAction through an ActionActivator until its Done event fires. It then
 * polls AnimationComplete, switches back and calls RestoreTree. Subclasses supply the action, the
 * tree changes and the completion test.
 */
using System;
using Pulse.Actions;
using Pulse.Scene;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using MetroLog;
using Pulse;

namespace Solrivex.Common.View.Animations
{
	public abstract class NodeAnimationBase : IAnimation
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(NodeAnimationBase));
		protected abstract AbstractAction CreateAction();
		public Node Parent { get; private set; }
		public abstract void PrepareTree();
		private ActionActivator _activator;
		public abstract void RestoreTree();
		protected abstract bool AnimationComplete { get; }

		protected NodeAnimationBase(Node parent)
		{
			Parent = parent;
		}

		/// <summary>
		/// The awaits inside PlayInternal use ConfigureAwait(false), so the second SwitchContext.To
		/// is needed before RestoreTree touches the tree again.
		/// </summary>
		public async Task Play()
		{
			Log.Debug("Start Animation.Play Parent type == " + Parent.GetType() + "; Parent Id == " + Parent.Id);
			await SwitchContext.To(Parent.Game);
			PrepareTree();
			await PlayInternal().ConfigureAwait(false);
			await SwitchContext.To(Parent.Game);
			RestoreTree();
			Log.Debug("Finished Animation.Play Parent type == " + Parent.GetType() + "; Parent Id == " + Parent.Id);
		}

		protected async Task PlayInternal()
		{
			var action = CreateAction();
			_activator = new ActionActivator(Parent.Game);
			// The Done subscription is made before Start, so a Done raised as soon as the action
			// starts is not missed.
			var waitTask = EventHelper.TaskFromEvent(
				(handler) => action.Done += handler,
				(handler) => action.Done -= handler);
			_activator.Action = action;
			_activator.Start();
			await waitTask.ConfigureAwait(false);
			await EnsureAnimationComplete().ConfigureAwait(false);
			Log.Debug("Animationaction finished Parent type == " + Parent.GetType()?.ToString() + "; Parent Id == " + Parent.Id);
			_activator.Stop();
		}

		/// <summary>
		/// Polls every 10 ms for at most 200 ms, which is 20 checks. If the flag is still false it
		/// only logs an error and returns, so playback goes on to RestoreTree regardless.
		/// </summary>
		protected async Task EnsureAnimationComplete()
		{
			var waited = 0;
			while(!AnimationComplete && waited < 200)
			{
				await Task.Delay(10).ConfigureAwait(false);
				waited += 10;
			}
			if(!AnimationComplete)
			{
				Log.Error("Animation did not complete. Wait time = " + waited);
			}
		}

	}

}
