#if CLIENT_BUILD
using Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using Pulse.Content;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game83
{
	internal class Game83WildReelProvider : WildReelProvider
	{
		private const int HIDE_ANTICIPATION_REEL = 99;

		public Game83WildReelProvider(ServiceContainer container, List<int> featureReel,
			List<int> initialFeatureReelIndex, IHierarchicContentManager anticipationContentManager,
			List<string> fsTypes = null, int symbolId = 2, string marker = "WildReel",
			List<WildReelAnticipationConfiguration> anticipationConfig = null,
			bool showAnticipationOnPreviousPositions = true, string soundName = "wild_reel")
			: base(container, featureReel, initialFeatureReelIndex, anticipationContentManager, fsTypes, symbolId, marker, anticipationConfig, showAnticipationOnPreviousPositions, soundName)
		{
		}

		protected override string GetDirection(ISpinResponse response, WildReelAnticipationConfiguration configuration)
		{
			return configuration.AnimationToLeft;
		}

		protected override void AttachActionsToGameStateMachine(string marker)
		{
			_gameStateMachine.FreeSpinsRecovery.Entered += () =>
			{
				var reelSpecGroup = CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == _marker);
				if (reelSpecGroup != null) Initialize(GetNextFeatureReelIndex(CurrentResponse) ?? _initialFeatureReelIndex);
			};

			/////--------------Anticipations actions--------------/////
			_gameStateMachine.Accelerate.EnterAction = new SequenceAction(
					new LazyAction(() => AddAnticipation(CurrentResponse)),
					new ParallelAction(_gameStateMachine.Accelerate.EnterAction, new SequenceAction(new EmptyIntervalAction(1700),
						new FuncIntervalAction(() =>
						{
							if (_featureReelIndex != null && _featureReelIndex.Contains(HIDE_ANTICIPATION_REEL))
							{
								RemoveAnticipation(HIDE_ANTICIPATION_REEL);
							}
						}))));

			_gameStateMachine.EndFreeSpinsPopup.Entered += () =>
			{
				_featureReelIndex = null;
			};
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(new LazyAction(() => WildReelStoppingAction(CurrentResponse)), _gameStateMachine.Stopping.EnterAction);
			_gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => WildReelStopAction(CurrentResponse)), _gameStateMachine.Stop.EnterAction);
		}

		protected override List<int> GetNextFeatureReelIndex(ISpinResponse currentResponse)
		{
			var wildReelSpec = currentResponse.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == _marker);
			var result = wildReelSpec?.Positions.Select(p => p ?? 0).ToList() ?? new List<int>();
			
			//Add 99 for turn off anticipation after "All free spins complete" - Game83
			if (result != null && result.Contains(4)) result.Add(HIDE_ANTICIPATION_REEL);

			return result;
		}

		protected override void Initialize(IEnumerable<int> featureReelIndex)
		{
			_featureReelIndex = featureReelIndex;
		}

		protected override AbstractAction WildReelStopAction(ISpinResponse currentResponse)
		{
			return new FuncIntervalAction(() =>
			{
				var currentFeatureReelIndex = GetCurrentFeatureReelIndex(currentResponse) ?? new List<int>();
				var nextFeatureReelIndex = GetNextFeatureReelIndex(currentResponse) ?? new List<int>();
				_previousFeatureReelIndex = _featureReelIndex;
				_featureReelIndex = nextFeatureReelIndex;

				foreach (var reel in currentFeatureReelIndex)
				{
					RemoveAnticipation(reel);
				}
			}, true);
		}
	}
}

#endif
