/*
 * Plays the collect feature when the reels stop and moves its values into the free-spins logo. The
 * constructor puts a lazily built action in front of the Stop state's enter action. That action
 * reads the current spin response and, for each "AnimEvent" group, plays "out" on each listed
 * symbol in reel order. For each symbol, one reused flight scene moves from it to the collector
 * symbol, and the collector's text shows the running sum of the symbols' "SymbolPrice" wins. After
 * each group, the group's total is sent to the logo view. Positions are flat indices: the column
 * is index % ReelCount and the row is index / ReelCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// При остановке барабанов символы по очереди проигрывают анимацию "out", сцена "полета" перемещается от каждого символа к символу-сборщику,
    /// значения символов суммируются и выводятся на сборщике. По завершении выигрыш передается в логотип фриспинов.
    /// </summary>
    internal class Game117FlyingCollectFeatureProvider
    {
        private readonly ServiceContainer _container;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ReelsEngine _reelEngine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        protected readonly Node _root;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        private FreeSpinsLogoProvider _freeSpinsPopupProvider;
        /// <summary>
        /// Taken from the free-spins logo provider in the constructor and used after each group to
        /// show that group's total.
        /// </summary>
        private Solrivex.Machines.Slots.Common.Popups.Views.FreeSpinsLogoView _view;
        /// <summary>
        /// A single scene instance shared by every flight in every group, so flights for one
        /// collector run one after another rather than at the same time.
        /// </summary>
        private Node _movingScene;
        protected readonly IReelSoundModel _iconSoundModel;

        public Game117FlyingCollectFeatureProvider(ServiceContainer container)
        {
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _root = container.GetService<ISlotGame>().GameNode;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _freeSpinsPopupProvider = container.GetService<FreeSpinsLogoProvider>();
            // The provider is cast to the Game117 logo provider, and the cast view is later cast
            // again to call SetWinInterpolate.
            _view = (_freeSpinsPopupProvider as Slots.GameComponentsProviders.GameSpecificComponents.Game117.Game117FreeSpinsLogoProvider).View;
            _iconSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel as ReelSoundModel;

            // The flight scene is created and attached once here, before any spin can reach the
            // Stop state.
            InitMovingScenes();
            // MovingSceneAction is passed as a factory, not called here, so the response is read
            // when the Stop state runs. The existing enter action runs after it, or a zero-length
            // action if there was none.
            _gameStateMachine.Stop.EnterAction = new AbstractAction[] {
             new LazyAction(MovingSceneAction), _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0) }.Sequence();
           
        }

        private void InitMovingScenes()
        {
            _movingScene = CreateMovingScene();
            // The scene becomes a child of the "anim_icons_holder" node, and its position is later
            // set in that node's space.
            _root.FindById<Node>("anim_icons_holder").AddChild(_movingScene);
        }

        private Node CreateMovingScene()
        {
            var scene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene");
            // The largest draw order keeps the flight above the other children, and the scene
            // stays hidden until a flight begins.
            scene.DrawOrder = int.MaxValue;
            scene.Visible = false;
            scene.Active = true;
            return scene;
        }

        /// <summary>
        /// Moves the scene in a straight line from the grid point of one position to the grid point
        /// of another over the given milliseconds, writing the interpolated point to its transform
        /// on each update.
        /// </summary>
        private AbstractIntervalAction GetMovingAction(Pulse.Scene.Node movingScene, int from, int to, int duration)
        {

            return new InterpolateIntervalAction<Vector2D>().WithParameters(
                duration,
                GetMovingScenePosition(from),
                GetMovingScenePosition(to),
                Vector2D.LinearInterpolation,
                d =>
                {
                    movingScene.TransformModel.Position = d;
                });
        }

        /// <summary>
        /// Gives a duration in milliseconds at a fixed speed of 1000 units per second. For example,
        /// dx = 300 and dy = 400 give a distance of 500, so the result is 500 ms.
        /// </summary>
        private int GetDuration(int from, int to)
        {
            int speed = 1000;
            var dx = Math.Abs(GetMovingScenePosition(from).X - GetMovingScenePosition(to).X);
            var dy = Math.Abs(GetMovingScenePosition(from).Y - GetMovingScenePosition(to).Y);
            var distance = Math.Sqrt(dx * dx + dy * dy);
            return (int)Math.Round(distance / speed * 1000);

        }

        /// <summary>
        /// Sorts positions so that unmarked symbols come first, then "gold", then "green", each in
        /// reel order. A position's type comes from the "SymbolPrice" group whose first position
        /// matches it.
        /// </summary>
        private List<int> SortGroups(List<SpecialSymbolGroup> groups, IList<int?> positionsToSort)
        {
            List<int> goldenSymbols = new List<int>();
            List<int> greenSymbols = new List<int>();
            List<int> otherSymbols = new List<int>();
            foreach (var pos in positionsToSort)
            {
                if (groups.Where(p => p.SubType == "gold" && p.Positions.FirstOrDefault() == pos).FirstOrDefault() != null)
                {
                    goldenSymbols.Add(pos.GetValueOrDefault());
                }
                else if (groups.Where(p => p.SubType == "green" && p.Positions.FirstOrDefault() == pos).FirstOrDefault() != null)
                {
                    greenSymbols.Add(pos.GetValueOrDefault());
                }
                else
                {
                    // This branch covers both a position with no matching gold or green group and
                    // a null position, which GetValueOrDefault turns into 0.
                    otherSymbols.Add(pos.GetValueOrDefault());
                }
            }
            goldenSymbols = SortListPositions(goldenSymbols);
            greenSymbols = SortListPositions(greenSymbols);
            otherSymbols = SortListPositions(otherSymbols);
            // Gold and green are added to the end of the unmarked list, so the order within each
            // part is kept.
            otherSymbols.AddRange(goldenSymbols);
            otherSymbols.AddRange(greenSymbols);

            return otherSymbols;
        }

        /// <summary>
        /// Swaps in place whenever element i is less than element j over the full i/j grid, which
        /// leaves the list in ascending order of the key. The same list is returned.
        /// </summary>
        private List<int> SortListPositions(List<int> positions)
        {
            for(int i = 0; i< positions.Count; i++){
                for(int j=0; j< positions.Count;j++)
                {
                    // The key is column * 10 + row, which orders by reel first and then by row
                    // while rows stay below 10. With ReelCount 5, position 7 gives 2*10+1 = 21 and
                    // position 3 gives 30, so 7 comes first.
                    if (positions[i] % _reelEngine.ReelConfig.ReelCount * 10 + positions[i] / _reelEngine.ReelConfig.ReelCount < positions[j] % _reelEngine.ReelConfig.ReelCount * 10 + positions[j] / _reelEngine.ReelConfig.ReelCount)
                    {
                        int temp = positions[i];
                        positions[i] = positions[j];
                        positions[j] = temp;
                    }
                }
            }
            return positions;
        }
        private List<SpecialSymbolGroup> SortListGroups(List<SpecialSymbolGroup> speGroups)
        {
            for (int i = 0; i < speGroups.Count; i++)
            {
                for (int j = 0; j < speGroups.Count; j++)
                {
                    // This is the same reel-first key as in SortListPositions, applied to each
                    // group's CollectCount, with a null count taken as 0.
                    if ((speGroups[i].CollectCount ?? 0) % _reelEngine.ReelConfig.ReelCount * 10 + (speGroups[i].CollectCount ?? 0) / _reelEngine.ReelConfig.ReelCount < (speGroups[j].CollectCount ?? 0) % _reelEngine.ReelConfig.ReelCount * 10 + (speGroups[j].CollectCount ?? 0) / _reelEngine.ReelConfig.ReelCount)
                    {
                        var temp = speGroups[i];
                        speGroups[i] = speGroups[j];
                        speGroups[j] = temp;
                    }
                }
            }
            return speGroups;
        }
        public AbstractAction MovingSceneAction()
        {

            var actions = new List<AbstractIntervalAction>();
            // "AnimEvent" groups each name a collector position (CollectCount) and the symbol
            // positions that fly into it.
            var specGroups = _gameStateMachine.CurrentResponse? .SpecialSymbolGroups?.Where(x => x.Type == "AnimEvent").ToList();
            // "SymbolPrice" groups carry the per-symbol SubType and TotalJackPotWin, matched to a
            // position by their first listed position.
            var symbolCountSpecGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();
            var defaultAnimDuration = 0;

            // With no collect groups, a zero-length action is returned, so the Stop state goes
            // straight on to its original enter action.
            if (specGroups == null || specGroups.Count == 0) { return new EmptyIntervalAction(0); }


            foreach (var group in specGroups)
            {
                var collectActions = new List<AbstractIntervalAction>();
                var movingSceneActions = new List<AbstractIntervalAction>();
                double collectNumber = 0;

                var targetPosition = group.CollectCount ?? 0;
                // With ReelCount 5, CollectCount 12 gives column 2, row 2. The stopped entity
                // there receives the accumulated text.
                var targetPos = (targetPosition % _reelEngine.ReelConfig.ReelCount,
                                 targetPosition / _reelEngine.ReelConfig.ReelCount);
                var targetEntity = _reelEngine.GetStopedEntities((int)targetPos.Item1, (int)targetPos.Item2).FirstOrDefault();

                var positions = SortGroups(symbolCountSpecGroups, group.Positions);

                // This is the delay before the current symbol's "out" animation starts. It grows
                // by one flight per earlier symbol and by 1000 ms at each subtype change, so it
                // stays in step with the collect sequence.
                var movinSceneFirstMovingDuration = 0;
                string currentSymSubType = "";
                for (int i = 0; i < positions.Count; i++)
                {
                    var position = positions[(int)i];
                    var pos = (position % _reelEngine.ReelConfig.ReelCount, position / _reelEngine.ReelConfig.ReelCount);

                    var initialEntity = _reelEngine.GetStopedEntities((int)pos.Item1, (int)pos.Item2).FirstOrDefault();
                    // The flight's length is the duration of the enter action of the scene's
                    // "anim" state. Because movingSceneDuration equals it, the TimeScale set below
                    // is 1.
                    var movingSceneDefDuration = ((_movingScene.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration);
                    var movingSceneDuration = movingSceneDefDuration;
                    var movinSceneAction = GetMovingAction(_movingScene, position, group.CollectCount ?? 0, movingSceneDuration);
                    var priorityNumber = i;

                    // The first symbol starts at no delay. Each later symbol waits for every
                    // earlier flight to finish.
                    if (i != 0)  movinSceneFirstMovingDuration += movingSceneDuration;
                    movinSceneAction.Duration = movingSceneDuration;

                    var entityOutDuration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(initialEntity, "out");
                    // This is overwritten on each symbol, so the wait after a group uses the
                    // "collect" length of its last symbol.
                    defaultAnimDuration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(initialEntity, "collect");

                    // When the subtype differs from the previous symbol's, a 1000 ms pause is
                    // added to both timelines. The pause comes before the first typed symbol, and
                    // again between gold and green.
                    if (symbolCountSpecGroups.Where(p => p.Positions.FirstOrDefault() == position).FirstOrDefault().SubType != null && currentSymSubType != symbolCountSpecGroups.Where(p => p.Positions.FirstOrDefault() == position).FirstOrDefault().SubType)
                    {
                        currentSymSubType = symbolCountSpecGroups.Where(p => p.Positions.FirstOrDefault() == position).FirstOrDefault().SubType;
                        collectActions.Add(new EmptyIntervalAction(1000));
                        movinSceneFirstMovingDuration += 1000;
                    }

                    // Starts "out" on the symbol after its delay and stops it after the
                    // animation's own duration. All these sequences run in parallel with the
                    // collect sequence.
                    movingSceneActions.Add(new AbstractIntervalAction[]
                    {
                         new EmptyIntervalAction(movinSceneFirstMovingDuration),
                         new FuncIntervalAction(()=>{

                                // The "LoadSingleScene" flag is added only when the entity doesn't
                                // already have it.
                                if (!(initialEntity).HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                                {
                                    initialEntity.AddComponent<bool>("LoadSingleScene", true);
                                }
                             _reelEngine.StartAnimation(initialEntity,"out");

                         }),

                         new EmptyIntervalAction(entityOutDuration),

                         new FuncIntervalAction(()=>{

                             _reelEngine.StopAnimation(initialEntity,"out");

                         }),
                    }.Sequence());

                    // Shows the scene, sends "anim" to its state machine, waits one flight length,
                    // then resets it to "default" and hides it.
                    var movingSceneSequenceAnimation = new AbstractIntervalAction[]
                    {
                            new FuncIntervalAction(() => {

                                _movingScene.Visible = true;
                                _movingScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                            }),
                         new EmptyIntervalAction(movingSceneDefDuration),

                         new FuncIntervalAction(() => {

                                _movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                             _movingScene.Visible = false;
                            })
                    }.Sequence();

                    movingSceneSequenceAnimation.TimeScale = (float)((double)movingSceneDefDuration / movingSceneDuration);

                    // Stopping before playing restarts the sound when the previous symbol's flight
                    // ended without stopping it.
                    var collectSound = _iconSoundModel.GetSoundInstance("collect");
                    collectActions.Add(new AbstractIntervalAction[]
                    {
                        new FuncIntervalAction(() => {
                            collectSound.Stop();
                            collectSound.Play();
                        }),
                        movingSceneSequenceAnimation,
                        new[]
                        {

                            movinSceneAction,

                            new FuncIntervalAction(()=>{

                                // Runs when the flight reaches the collector, since it follows the
                                // movement in the same sequence. It adds this symbol's win to the
                                // group's running total, with null counted as 0.
                                collectNumber += symbolCountSpecGroups.Where(p => p.Positions.FirstOrDefault() == position).FirstOrDefault().TotalJackPotWin ?? 0;
                                // On the first arrival, the target gets its own icon node, "icon_"
                                // followed by its DrawableIndex, and both single-scene flags.
                                // Later arrivals reuse that node, so the text builds up on it.
                                if (!targetEntity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                                {
                                    var iconNode = (_container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider).GetIconNodes(string.Format("icon_{0}", targetEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))).FirstOrDefault();

                                    targetEntity.Set<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), iconNode);
                                    targetEntity.AddComponent<bool>("LoadSingleScene", true);
                                    targetEntity.AddComponent<bool>("UnloadSingleScene", true);
                                }
                                var _optionNode = targetEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                // Every "icon_txt" node under the icon is set to the same text,
                                // and none is changed if there are none.
                                var textNodes = _optionNode.FindAllById<BitmapTextNode>("icon_txt");
                                if(textNodes != null && textNodes.Any())
                                {
                                    foreach (var node in textNodes)
                                    {
                                        var textToDisplay = Format(collectNumber,3);
             
                                        // These replacements strip the empty decimal part that
                                        // Format can leave. For example, 12000 is formatted as
                                        // "12. K", and removing ". " gives "12K".
                                        var textPrefix = textToDisplay.Replace(".0 ", "");
                                        textPrefix = textPrefix.Replace(".00 ", "");
                                        textPrefix = textPrefix.Replace(".000 ", "");
                                        textPrefix = textPrefix.Replace(". ", "");
                                        node.Text = textPrefix;
                                    }
                                }

                                collectSound.Stop();
                                // Starting "default" before "collect" resets the target on each
                                // arrival, so "collect" replays for each symbol.
                                _reelEngine.StartAnimation(targetEntity, "default");
                                _reelEngine.StartAnimation(targetEntity, "collect");
                            }),
                        }.Sequence(),
                    }.Parallel());
                }
                // The flights for one group run in sequence, while the "out" animations run
                // alongside them on their own delays.
                actions.Add(new AbstractIntervalAction[] { collectActions.Sequence(), movingSceneActions.Parallel() }.Parallel());
                // Keeps the last "collect" animation playing for its full length plus 500 ms
                // before it is stopped.
                actions.Add(new EmptyIntervalAction(defaultAnimDuration));
                actions.Add(new EmptyIntervalAction(500));
                actions.Add(new FuncIntervalAction(() => { _reelEngine.StopAnimation(targetEntity, "collect"); }));
                // Passes the group's own TotalJackPotWin, or 0 if it is null, to the logo under
                // "green".
                actions.Add(new FuncIntervalAction(() => {
                    (_view as Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117.Game117FreeSpinsLogoView).SetWinInterpolate("green", group.TotalJackPotWin??0,true);

                }));
            }


            // Groups run one after another, so each collector is finished before the next group's
            // flights begin.
            return new[] { actions.Sequence() }.Parallel();
        }

        /// <summary>
        /// Turns a flat position into a grid point of symbol size times column and row. With
        /// ReelCount 5 and SymbolSize (200,180), position 7 gives column 2, row 1, which is
        /// (400,180).
        /// </summary>
        protected Vector2D GetMovingScenePosition(int positionOnReels)
        {
            var pos = (positionOnReels % (int)_reelEngine.ReelConfig.ReelCount, positionOnReels / (int)_reelEngine.ReelConfig.ReelCount);
            var initPos = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * pos.Item1, _reelEngine.ReelConfig.SymbolSize.Y * pos.Item2);
            var animHolderPos = _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

            return initPos;
        }
        /// <summary>
        /// Shortens a value to a given number of leading digits, with thousands separators or a
        /// decimal point, and adds the letter from serie indexed by its power of a thousand. Values
        /// below 10^digits are returned as their whole digits with no suffix.
        /// </summary>
        private string Format(double value, int digits)
        {
            bool wasConvertion = true;
            bool onlyNulls = true;
            double curr_value = value; // для второго метода
            string str_value;

            string serie = "0KMBtqQsSondUDTACEFONvc";
            int count = 0;

            // For small values, the digit count becomes the length of the integer part, so the
            // whole number is kept and no suffix is added. For example, 250 with digits 3 returns
            // "250".
            if (value < Math.Pow(10, digits))
            {
                onlyNulls = false;
                wasConvertion = false;
                digits = ((int)value).ToString().ToCharArray().Count();
            }
            // Counts powers of a thousand: 12345 becomes 12.345 with count 1.
            while (value >= 1000)
            {
                value = value / 1000;
                count = count + 1;
            }

            // Brings the value down to at most the requested number of digits so that their
            // characters can be cut out. For example, 12345 becomes 123.45, and its first 3
            // characters are "123".
            while (curr_value > Math.Pow(10, digits))
            {
                curr_value = curr_value / 10;
            }

            int series;
            str_value = curr_value.ToString().Substring(0, digits);
            value = Math.Floor(value);

            int valueLenght = value.ToString().ToCharArray().Count();
            // Compares the digit count with the integer-part length, 3 against 2 for 12345. A
            // remainder means the last separator becomes a decimal point and count keeps its
            // power, so series 1 and count 1.
            if ((digits - valueLenght) % 3 != 0)
            {
                series = (digits - valueLenght) / 3 + 1;
                count = count - series + 1;
            }
            else
            {
                wasConvertion = false;
                series = (digits - valueLenght) / 3;
                count = count - series;
            }

            for (int i = 0; i < series; i++)
            {
                int index = 4 * i + valueLenght;
                // Separators go every 4 characters after the integer part, counting the separator
                // already inserted. Only the last one becomes a decimal point when a conversion
                // happened.
                if (i == series - 1 & wasConvertion)
                {
                    str_value = str_value.Insert(index, ".");
                    // A trailing zero after the point is dropped through the "0 " replacement. For
                    // example, "12.0" becomes "12.", which the caller later cleans up.
                    if (str_value.ToCharArray().Last() == '0')
                    {
                        str_value = str_value + " ";
                        str_value = str_value.Replace("0 ", "");
                    }

                }
                else
                {
                    str_value = str_value.Insert(index, ",");
                }
            }
            if (onlyNulls)
            {
                // For 12345 with digits 3, this gives "12.3 K".
                return str_value + " " + serie[count];
            }
            else
            {
                return str_value;
            }

        }

    }
}
