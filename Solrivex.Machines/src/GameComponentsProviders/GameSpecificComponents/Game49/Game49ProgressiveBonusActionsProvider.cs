/*
 * Staged progressive bonus for a free spins feature. The staged base gets the step thresholds 4,
 * 7, 13 and 15 and the values 0.25 to 1.0. This class adds stage marker nodes collect_0 to
 * collect_3 in the progressive scene. After each collect, and on recovery, every stage whose
 * threshold the current step has reached is animated, and _achievedStages records which ones were
 * already shown. EnableFeature switches the progressive holder and the reel background between fs
 * and fsOut, and resets everything when the feature ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game49
{
	internal class Game49ProgressiveBonusActionsProvider : StagedProgressiveBonusActionsProvider
	{
		private const string AchivedStageNodeIdFormat = "collect_{0}";
		private const string ReelBgId = "reel_bg";

		/// <summary>
		/// Indices of stage nodes already animated. It lets AnimateStageAchieveNodes skip replaying
		/// when no new stage is reached, and ResetAchievedStages clears it.
		/// </summary>
		private readonly List<int> _achievedStages = new List<int>(); 

		public Game49ProgressiveBonusActionsProvider(ServiceContainer container,
			string movingSceneName,
			string progressiveSceneName,
			string progressiveHolderId,
			string destinationHolderName,
			int moveAnimDuration = 667,
			bool progressiveLogo = false,
			Node hiddenNode = null)
			: base(container,
			       new List<int> { 4, 7, 13, 15 },
			       new List<float> { 0.25f, 0.5f, 0.75f, 1.0f },
			       movingSceneName,
			       progressiveSceneName,
			       0,
			       progressiveHolderId,
			       destinationHolderName,
			       moveAnimDuration,
			       500,
			       progressiveLogo,
			       hiddenNode,
			       false)
		{
		}

		public override void EnableFeature(bool enable)
		{
			Node progrressiveSceneNode = _progressiveScene.FindById(_progressiveHolderId);
			Node reelBg = _root.FindById(ReelBgId);

			if (progrressiveSceneNode.StateMachine != null)
			{
				progrressiveSceneNode.StateMachine.SendEvent(new ParamEvent<string>(enable ? "fs" : "fsOut"));
			}

			if (reelBg.StateMachine != null)
			{
				reelBg.StateMachine.SendEvent(new ParamEvent<string>(enable ? "fs" : "fsOut"));
			}

			// Turning the feature off also clears the stage nodes and the progress through Reset.
			if (!enable)
			{
				Reset();
			}
		}

		public override void HideMovingScene()
		{
			_movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}

		public override AbstractAction ProgressiveSceneAction(int symbolId, double symbolWin)
		{
			return new SequenceAction(         
					base.ProgressiveSceneAction(symbolId, symbolWin),
					AnimateStageAchieveNodesAction());
		}

		public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
		{
			base.ProgressiveRecovery(step, currentWin, resetWhenCollectingComplete);
			// Stage nodes are set from the recovered step straight away, without waiting for any
			// action to run.
			AnimateStageAchieveNodes(_currentStep);

		}


		public override AbstractAction ResetAction()
		{
			// Stage nodes go back to default before the base reset action runs.
			return new SequenceAction(
				new FuncIntervalAction(ResetAchievedStages, doActionOnEnd:true),
				base.ResetAction());
		}

		public override void Reset()
		{
			ResetAchievedStages();
			base.Reset();
		}

		private FuncIntervalAction AnimateStageAchieveNodesAction()
		{
			// The step is copied when the action is built. Because ProgressiveSceneAction calls
			// base.ProgressiveSceneAction first, any step change the base makes while building is
			// included.
			int step = _currentStep;
			return new FuncIntervalAction(()=>AnimateStageAchieveNodes(step), doActionOnEnd:true);
		}

		private void AnimateStageAchieveNodes(int step)
		{
			// Maps every threshold not above step to its index; e.g. step 8 reaches 4 and 7,
			// giving indices 0 and 1.
			var achievedStages = _stagesLength.Where(s => s <= step)
												   .Select(s => _stagesLength.IndexOf(s))
												   .ToList();

			// Acts only when some reached stage is new, and then every reached stage node replays
			// default then anim, not just the new one. With {0} recorded and step 8, both
			// collect_0 and collect_1 replay; with {0, 1} recorded, nothing happens.
			if (achievedStages.Except(_achievedStages).Any())
			{
				foreach (int achievedStage in achievedStages)
				{
					Node stageNode = _progressiveScene.FindById(string.Format(AchivedStageNodeIdFormat, achievedStage));
					// A stage is recorded only when its node exists with a state machine. A
					// missing node is never recorded, so it keeps counting as new.
					if (stageNode != null && stageNode.StateMachine != null)
					{
						if (!_achievedStages.Contains(achievedStage))
						{
							_achievedStages.Add(achievedStage);
						}
						stageNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
						stageNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
					}
				}
			}
		}

		private void ResetAchievedStages()
		{
			// Sends default to one node per configured stage, then forgets every recorded stage.
			for (int i = 0; i < _stagesLength.Count; i++)
			{
				Node stageNode = _progressiveScene.FindById(string.Format(AchivedStageNodeIdFormat, i));
				if (stageNode != null && stageNode.StateMachine != null)
				{
					stageNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
				}
			}
			_achievedStages.Clear();
		}
	}
} 
