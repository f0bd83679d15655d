/*
 * Staged progressive bonus whose staged base gets five thresholds (1, 6, 16, 31, 51) and the
 * values 0.08 to 1.0. It writes each stage's free spins count into fs_collect_N labels. Each
 * collected icon plays anim, then anim2, with the icon's own sound. An effects node fires after
 * every moving-scene flight. EnableFeature switches the whole progressive scene between fs and
 * default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game51
{
	internal class Game51ProgressiveBonusActionsProvider : StagedProgressiveBonusActionsProvider
	{
		private readonly Node _progressiveSceneEffectNode;

		public Game51ProgressiveBonusActionsProvider(ServiceContainer container,
			string movingSceneName, string progressiveSceneName,
			string progressiveHolderId, 
			string destinationHolderName,
			int moveAnimDuration = 1208,
			bool progressiveLogo = false,
			Node hiddenNode = null)
			: base(container, 
			       new List<int> { 1, 6, 16, 31, 51 }, 
			       new List<float> { 0.08f, 0.3f, 0.5f, 0.75f, 1.0f }, 
			       movingSceneName, 
			       progressiveSceneName, 
			       0, 
			       progressiveHolderId, 
			       destinationHolderName, 
			       moveAnimDuration, 
			       500,
			       progressiveLogo,
			       hiddenNode,
			       true)
		{
			// Label i gets the i-th entry of StageFreeSpinsCount, and labels that are missing or
			// not a BitmapTextNode are skipped. IndexOf returns the first match, so if two stages
			// share a count the later label is not written.
			if (_collectFreeSpinConfig != null)
			{
				foreach (int winCount in _collectFreeSpinConfig.StageFreeSpinsCount)
				{
					var label = _progressiveScene.FindById(string.Format("fs_collect_{0}", _collectFreeSpinConfig.StageFreeSpinsCount.IndexOf(winCount))) as BitmapTextNode;
					if (label != null)
					{
						label.Text = winCount.ToString();
					}
				}
			}
			// May be null; every use checks it and its state machine.
			_progressiveSceneEffectNode = _progressiveScene.FindById("effects");
		}

		public override AbstractAction IconAnimationAction(int position)
		{
			// Row-major position: with 5 reels, position 12 is reel 2, row 2.
			int reel = (int)(position % _reelEngine.ReelConfig.ReelCount);
			int oy = (int)(position / _reelEngine.ReelConfig.ReelCount);

			Entity entity = _reelEngine.GetStopedEntities(reel, oy).FirstOrDefault();
			int iconId = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

			Node animNode = _iconModel.GetAnimIcon(iconId).FirstOrDefault();

			AbstractState animState = animNode.StateMachine.FindStateById("anim");

			// The wait matches the anim state's enter duration, so anim2 starts only after that
			// span. The icon sound is stopped before playing so it restarts each time.
			AbstractAction iconAnimAction
				= new SequenceAction(
					new ParallelAction(
						new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "anim"), 
						                       doActionOnEnd: true),
						new StopSoundAction(_iconSoundModel.GetIconSound(iconId)),
						new PlaySoundAction(_iconSoundModel.GetIconSound(iconId)),
						new EmptyIntervalAction((animState.EnterAction as AbstractIntervalAction).Duration)),
					new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "anim2"),
					                       doActionOnEnd: true));

			return iconAnimAction;
		}

		public override AbstractAction MovingSceneAction(int position)
		{
			// The effects node fires only after the base flight finishes, because it is the next
			// step of the sequence.
			return new SequenceAction(
				base.MovingSceneAction(position),
				new FuncIntervalAction(() =>
				                       {
					                       if (_progressiveSceneEffectNode != null && _progressiveSceneEffectNode.StateMachine != null)
					                       {
						                       _progressiveSceneEffectNode.StateMachine.SendEvent(new ParamEvent<string>("start"));
						                       _progressiveSceneEffectNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
					                       }
				                       }, 
				                       doActionOnEnd: true)
				);
		}

		public override void HideMovingScene()
		{
			_movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}

		public override void EnableFeature(bool enable)
		{
			if ( _progressiveScene.StateMachine != null )
			{
				// Turning off sends default rather than a separate exit event, then resets
				// progress.
				_progressiveScene.StateMachine.SendEvent( new ParamEvent<string>( enable ? "fs": "default" ) );
			}
			if ( !enable )
			{
				Reset();
			}
		}

		public override void StopAllAnimations( string _featureMarker )
		{
			base.StopAllAnimations( _featureMarker );
			if ( _progressiveSceneEffectNode != null && _progressiveSceneEffectNode.StateMachine != null )
			{
				// Stopping sends start to the effects node, the same event that begins its collect
				// effect; anim is not sent here.
				_progressiveSceneEffectNode.StateMachine.SendEvent( new ParamEvent<string>("start") );
			}
		}
	}
}
