/*
 * Plays the game's expanding-icon feature when the state machine enters its short-win-lines or
 * end-of-free-spins state, unless the current response reports a started respin. The base
 * provider's GetSymbols supplies the special symbol groups. For each group, the icon under its
 * first known previous position picks a scene from the icon-id map. That scene's expand_0 state
 * animates it over the reel column while the reel entities it covers are unregistered. The reel
 * fade is switched off in parallel, and all expansions start together after the pre-expand delay,
 * with one sound cue.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game70
{
    using ExpandingWildAnimationProvider = Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.ExpandingWildAnimationProvider;
    public class Game70ExpandingIconsProvider : ExpandingWildAnimationProvider
    {
        private IFadeReelsProvider _fadeReelsProvider;

        protected readonly IReelSoundModel _reelsSoundModel ;

        /// <summary>
        /// Icon ids 3 through 11 each map to their own feature scene; any other id falls back in
        /// ExpandAllAction to the first entry the map enumerates.
        /// </summary>
        public Game70ExpandingIconsProvider(ServiceContainer container)
            : base(container,
				new Dictionary<int, string> { { 3, "feature3.scene" },
					{ 4, "feature4.scene" },
					{ 5, "feature5.scene" },
					{ 6, "feature6.scene" },
					{ 7, "feature7.scene" },
					{ 8, "feature8.scene" },
					{ 9, "feature9.scene" },
					{ 10, "feature10.scene" },
					{ 11, "feature11.scene" }}, "ExpandingWild", false)
        {
            _fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
			_reelsSoundModel = Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
		}

		protected override void SubscribeActions(string marker, bool useInStrategy)
		{
			// LazyAction builds the expansion only when the state runs, so CurrentResponse is that
			// spin's response and not the one present at subscription; the existing enter action,
			// or an empty one, runs first.
			_gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction(), new LazyAction(()=>new ParallelAction(PreExpandAction(_gameStateMachine.CurrentResponse, marker),ExpandAllAction(_gameStateMachine.CurrentResponse, marker))));
			_gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpins.EnterAction ?? new EmptyIntervalAction(), new LazyAction(()=>new ParallelAction(PreExpandAction(_gameStateMachine.CurrentResponse, marker),ExpandAllAction(_gameStateMachine.CurrentResponse, marker))));
		}

		protected override AbstractAction PreExpandAction(ISpinResponse response, string marker)
		{
			// Runs alongside ExpandAllAction and does nothing but switch the reel fade off.
			return new FuncIntervalAction(()=>_fadeReelsProvider.EnableFade(false),true);
		}

		protected override AbstractAction ExpandAllAction(ISpinResponse response, string marker)
		{
			var additionalData = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
			// While a respin has started no expansion is shown, and the zero-length action lets
			// the state continue at once.
			if (additionalData != null && additionalData.RespinStarted)
			{
				return new EmptyIntervalAction(0);
			}
			
			List<AbstractIntervalAction> expandAnims = new List<AbstractIntervalAction>();
			var symbols = GetSymbols(response, marker);
			if (symbols != null && symbols.Any())
			{
				foreach (var specialSymbol in symbols)
				{
					List<AbstractIntervalAction> expandAnimsForSpecialSymbol = new List<AbstractIntervalAction>();
					// Each group needs at least one non-null previous position, or First throws.
					// The position is a flat board index: with 5 reels, index 12 gives column 12 %
					// 5 = 2 and row 12 / 5 = 2.
					var position = specialSymbol.PreviousPositions.First(e => e.HasValue);
                    var col = (int)(position.Value % _reelEngine.ReelConfig.ReelCount);
                    var row = (int)(position.Value / _reelEngine.ReelConfig.ReelCount);
                    var iconId = response.ViewReels[col][row];
                    string slotIconScene;
                    if (!_scenesMap.TryGetValue(iconId, out slotIconScene))
                    {
                        slotIconScene = _scenesMap.FirstOrDefault().Value;
                    }
                    var slotIcon = ContentManagerProvider.GetSlotContentManager().Load<Node>(slotIconScene);
                    slotIcon.Id = marker;

                    var expandAnimState = slotIcon.StateMachine.FindStateById("expand_0");
					if (expandAnimState != null)
                    {
                        // The node is drawn above everything else, at the position of the first
                        // stopped entity in row 0 of the same column.
                        var entities = _reelEngine.GetStopedEntities(col, 0);
	                    slotIcon.DrawOrder = int.MaxValue;
	                    slotIcon.TransformModel.Position = entities.FirstOrDefault().Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));
						expandAnimsForSpecialSymbol.Add(new FuncIntervalAction(() => GameResourcesProvider.SlotIconsHolder.AddChild(slotIcon), false));
						var hidddenEntities = new List<Entity>();

						// Entities are collected when the action is built but unregistered only
						// when the expand animation starts, so the reel icons stay until the
						// expanded node is shown over them.
						for (int i = 0; i < specialSymbol.Positions.Count; i++)
						{
							var positionForHide = specialSymbol.Positions[i];
							int colForHide = (int)(positionForHide % _reelEngine.ReelConfig.ReelCount);
							int rowForHide = (int)(positionForHide / _reelEngine.ReelConfig.ReelCount);
							hidddenEntities.AddRange(_reelEngine.GetStopedEntities(colForHide, rowForHide));
						}
						expandAnimsForSpecialSymbol.Add(new ParallelIntervalAction((AbstractIntervalAction)expandAnimState.EnterAction, new FuncIntervalAction(() => { hidddenEntities.ForEach(_reelEngine.EntityEngine.UnregisterEntity); },true)));
                        expandAnims.Add(new SequenceIntervalAction(expandAnimsForSpecialSymbol));
                    }
                    else
                    {
                        // A scene without an expand_0 state is released and adds nothing for this
                        // group.
                        slotIcon.Dispose();
					}
                }

                // Stopping before playing restarts the sound if it is still playing. The cue is
                // added whenever at least one group exists, even if no group had an expand state.
                expandAnims.Add(new FuncIntervalAction(() =>
                {
					_reelsSoundModel.GetSoundInstance("emergence").Stop("");
					_reelsSoundModel.GetSoundInstance("emergence").Play("");
				}, false));

                // The wait of _preExpandActionDuration delays every expansion by the same amount.
                return new SequenceAction(new EmptyIntervalAction(_preExpandActionDuration), new ParallelIntervalAction(expandAnims));
			}
            return new EmptyIntervalAction(0);
        }
    }
}
