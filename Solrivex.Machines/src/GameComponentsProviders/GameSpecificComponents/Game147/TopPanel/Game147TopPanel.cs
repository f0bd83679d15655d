/*
 * Drives a word-game top panel with three parts: the current word scene shown in a holder node, a
 * set of dictionary letter scenes placed into per-letter holders, and a prize and progress
 * display. Each public method returns an action, and most scene changes happen only when that
 * action plays, while node lookups happen once in the constructor. LoadPanel or LoadNextPanel sets
 * _currentWordScene, which OpenLetter, GetTopPanelLetterLocation and CollectWordCompleted then
 * use. LoadDictionary fills _dictionaryLetters, and OpenLetterInDictionary and
 * GetDictionaryLetterLocation look letters up in it by character.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.LetterLoader;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Utils;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.TopPanel
{
    public class Game147TopPanel : IGame147TopPanel
    {
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Last remainingCollectCount sent to the progress animation; starting at Int32.MinValue
        /// makes the first call with any larger count differ and play its animation.
        /// </summary>
        private int _currentState;

        private readonly Node _panelNode;
        private readonly Node _wordHolderNode;
        private readonly Node _nextWorldHolderNode;
        private readonly Node _bottomWorldHolderNode;
        private readonly Node _prizeNode;
        private readonly TextRendererNode _prizeFreeSpinsCountText;
        private readonly Node _prizeProgressAnimation;
        private readonly Node _collectWordAnimation;
        private readonly IReelSoundModel _reelSound;
        private Game147WordScene _currentWordScene;
        /// <summary>
        /// Keyed by character, so a dictionary string that repeats a character makes Dictionary.Add
        /// throw in LoadDictionary.
        /// </summary>
        private readonly Dictionary<char, Game147Letter> _dictionaryLetters;

        public Game147TopPanel(ServiceContainer container, IHierarchicContentManager contentManager)
        {
            _reelSound = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _currentState = Int32.MinValue;
            _contentManager = contentManager;

            Node slotNode = container.GetService<ISlotGame>().GameNode;
            // WordHolder1 hosts the word scenes; WordHolder2's Y is where an incoming word starts
            // and WordHolder0's Y is where the outgoing word slides to.
            _bottomWorldHolderNode = slotNode.FindById("WordHolder0");
            _wordHolderNode = slotNode.FindById("WordHolder1");
            _nextWorldHolderNode = slotNode.FindById("WordHolder2");
            _panelNode = slotNode.FindById("panel");
            _prizeNode = _panelNode.FindById("prize");
            _prizeProgressAnimation = _panelNode.FindById("prize_ProgressSet");
            _collectWordAnimation = _panelNode.FindById("collectWordAnim");
            _prizeFreeSpinsCountText = _panelNode.FindById<TextRendererNode>("fs_num");

            _dictionaryLetters = new Dictionary<char, Game147Letter>();
        }

        public AbstractAction LoadPanel(string word, List<int?> indexOpenWords)
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            // The scene is built and assigned to _currentWordScene at call time, not when the
            // returned action plays.
            _currentWordScene = new Game147WordScene(_contentManager, _wordHolderNode, word);
            Node scene = _currentWordScene.GenerateWordNode();
            // LoadNextPanel finds the word it replaces by this id.
            scene.Id = "currentPanel";
            actions.Add(new FuncIntervalAction(() =>
            {
                _wordHolderNode.AddChild(scene);
            }));
            if (indexOpenWords != null)
                actions.Add(new LazyAction(() => _currentWordScene.OpenLetter(indexOpenWords, false)));
            return new SequenceAction(actions);
        }

        public AbstractAction LoadNextPanel(string nextWord)
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            //load next panel
            Game147WordScene newScene = new Game147WordScene(_contentManager, _wordHolderNode, nextWord);
            Node scene = newScene.GenerateWordNode();
            // Looked up at call time, so the previous panel's add action must already have run for
            // this to find the old word.
            Node currentHolderScene = _wordHolderNode.FindById("currentPanel");

            List<AbstractAction> animations = new List<AbstractAction>();
            // Both 300-long linear interpolations run in parallel: the new word moves from
            // WordHolder2's Y to 0, the old one from 0 to WordHolder0's Y; for example, a start of
            // 200 at amount 0.5 gives 100.
            animations.Add(new InterpolateIntervalAction<float>().WithParameters(
                            300,
                            _nextWorldHolderNode.TransformModel.Position.Y,
                            0.0f,
                            (value1, value2, amount) => value1 + (value2 - value1) * amount,
                            d =>
                            {
                                scene.TransformModel.Position = new Vector2D(scene.TransformModel.Position.X, d);
                            }));
            animations.Add(new InterpolateIntervalAction<float>().WithParameters(
                            300,
                            0.0f,
                            _bottomWorldHolderNode.TransformModel.Position.Y,
                            (value1, value2, amount) => value1 + (value2 - value1) * amount,
                            d =>
                            {
                                currentHolderScene.TransformModel.Position = new Vector2D(currentHolderScene.TransformModel.Position.X, d);
                            }));
            actions.Add(new FuncIntervalAction(() =>
            {
                // The new scene is placed at the incoming Y before it is attached, so it appears
                // there rather than at its default position.
                scene.TransformModel.Position = new Vector2D(scene.TransformModel.Position.X, _nextWorldHolderNode.TransformModel.Position.Y);
                _wordHolderNode.AddChild(scene);
            }));
            actions.Add(new ParallelAction(animations));
            // After the slide, the old word is removed and the new one takes the "currentPanel"
            // id; unlike in LoadPanel, _currentWordScene switches only when this step plays.
            actions.Add(new FuncIntervalAction(() =>
            {
                _wordHolderNode.RemoveChild(currentHolderScene, ComponentRemoveMode.Remove);
                scene.Id = "currentPanel";
                _currentWordScene = newScene;
            }));

            return new SequenceAction(actions);
        }

        public AbstractAction OpenLetter(string openLetter, List<int?> indexes, string text, List<int?> indexOpenWords)
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            // A null index list yields a zero-length action and plays no sound.
            if (indexes == null) return new EmptyIntervalAction(0);
            // Stopping before playing restarts the sound if it is still running; the final stop
            // ends it once the letters are open.
            actions.Add(new StopSoundAction(_reelSound.GetSoundInstance("openLetter")));
            actions.Add(new PlaySoundAction(_reelSound.GetSoundInstance("openLetter")));
            actions.Add(_currentWordScene.OpenLetter(indexes, true));
            actions.Add(new StopSoundAction(_reelSound.GetSoundInstance("openLetter")));
            return new SequenceAction(actions);
        }

        public AbstractAction ChangePanelState(string fsName)
        {
            return new FuncIntervalAction(() =>
            {
                // A null name maps to the "default" state.
                _panelNode.StateMachine.SendEvent(new ParamEvent<string>(fsName ?? "default"));
            });
        }

        public AbstractAction LoadDictionary(string dictionary, List<int?> openPos)
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            // Old entries are dropped and new letter objects are created at call time, while
            // attaching them to holders waits for the action to play.
            _dictionaryLetters.Clear();
            foreach (char c in dictionary)
            {
               Game147Letter letter = new Game147Letter(_contentManager, c, true);
                _dictionaryLetters.Add(c, letter);
            }

            actions.Add(new FuncIntervalAction(() =>
            {
                foreach (var letter in _dictionaryLetters)
                {
                    // The holder id is the lowercased character plus "_holder", for example 'A'
                    // gives "a_holder".
                    Node letterHolder = _panelNode.FindById(letter.Key.ToString().ToLowerInvariant() + "_holder");
                    letterHolder.AddChild(letter.Value.GetScene());
                }
            }));

            if (openPos != null)
            {
                foreach (int? pos in openPos)
                {
                    // Each openPos value indexes the dictionary string, and a null entry reads
                    // index 0; every listed letter gets a ChangeLetterState(true, false) step.
                    char c = dictionary[pos.GetValueOrDefault()];
                    actions.Add(_dictionaryLetters[c].ChangeLetterState(true, false));
                }
            }
            return new SequenceAction(actions);
        }

        public AbstractAction LoadNextDictionary(string dictionary)
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() =>
            {
                foreach (var letter in _dictionaryLetters)
                {
                    // When the action plays, each old letter scene is detached from whatever
                    // parent it has and deinitialized; the null check covers a scene that was
                    // never attached.
                    Node letterHolder = letter.Value.GetScene();
                    letterHolder.Parent?.RemoveChild(letterHolder, ComponentRemoveMode.Remove);
                    letterHolder.Deinitialize();
                }
            }));
            // This goes through LazyAction rather than a direct call because a direct
            // LoadDictionary call would clear and refill _dictionaryLetters at once, before the
            // removal step above had run over the old letters; the empty list opens no letters.
            actions.Add(new LazyAction(() => LoadDictionary(dictionary, new List<int?>())));
            return new SequenceAction(actions);
        }

        public AbstractAction OpenLetterInDictionary(string dictionary, int index, List<int?> openPos)
        {
            // The character at index must match a key added by the last LoadDictionary call, or
            // the lookup throws.
            char c = dictionary[index];
            return _dictionaryLetters[c].ChangeLetterState(true, true);
        }

        public AbstractAction LoadCurrentPresentAndProgress(Game147CurrentWinType winType, int requiredCollectCount, int remainingCollectCount,
            double collectCount, bool recovery)
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            // Each win type maps to a prize state name, with Extra mapping to "fs"; any other
            // value throws when this method is called, before any action is built.
            string state = "default";
            switch (winType)
            {
                case Game147CurrentWinType.Small:
                    {
                        state = "small";
                        break;
                    }
                case Game147CurrentWinType.Medium:
                    {
                        state = "medium";
                        break;
                    }
                case Game147CurrentWinType.Large:
                    {
                        state = "large";
                        break;
                    }
                case Game147CurrentWinType.Extra:
                    {
                        state = "fs";
                        break;
                    }

                default:
                    throw new ArgumentOutOfRangeException("winType", winType, null);
            }

            actions.Add(new FuncIntervalAction(() =>
            {
                // Math.Round rounds to even by default, so 2.5 shows as 2 and 3.5 as 4.
                _prizeFreeSpinsCountText.Text = Math.Round(collectCount).ToString();
            }));

            actions.Add(new FuncIntervalAction(() =>
            {
                _prizeNode.StateMachine.SendEvent(new ParamEvent<string>(state));
            }));

            // If the count has not changed, only the text and prize state are applied and the
            // progress animation is not sent again.
            if (remainingCollectCount == _currentState)
            {
                return new SequenceAction(actions);
            }
            // This is recorded at call time, so building the action counts as the update even if
            // the action never plays.
            _currentState = remainingCollectCount;
            string lockState = "countAnim"+ remainingCollectCount.ToString();
            // In recovery the static "countN" state is sent instead of "countAnimN" and nothing
            // waits; for example, a remaining count of 3 sends "count3" rather than "countAnim3".
            if (recovery)
            {
                lockState = "count"+ remainingCollectCount.ToString();
                actions.Add(new FuncIntervalAction(() =>
                {
                    _prizeProgressAnimation.StateMachine.SendEvent(new ParamEvent<string>(lockState));
                }));
                return new SequenceAction(actions);
            }
            // The wait is the state's enter action duration when that action is an interval
            // action, otherwise 0.
            int animStateTime = (_prizeProgressAnimation.StateMachine.FindStateById(lockState)?.EnterAction as AbstractIntervalAction)?.Duration ?? 0;
            actions.Add(new FuncIntervalAction(() =>
            {
                _prizeProgressAnimation.StateMachine.SendEvent(new ParamEvent<string>(lockState));
            }));
            // Only when nothing remains to collect does the sequence wait for the progress
            // animation to finish.
            if (remainingCollectCount == 0)
            {
                actions.Add(new EmptyIntervalAction(animStateTime));
            }
            return new SequenceAction(actions);
        }

        public Node GetDictionaryLetterLocation(char letter)
        {
            return _dictionaryLetters[letter].GetScene();
        }

        public Node GetTopPanelLetterLocation(int? index)
        {
            return _currentWordScene.GetLetterNode(index);
        }

        public AbstractAction CollectWordCompleted()
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            // Staggers the start of each letter: the k-th non-punctuation letter waits k×80, so
            // the first three wait 80, 160 and 240, and skipped punctuation does not advance i.
            var i = 1;
            foreach (Game147Letter letter in _currentWordScene.Letters)
            {
                if (letter.IsPunctucation)
                    continue;
                List<AbstractAction> letterActions = new List<AbstractAction>();
                Node letterScene = letter.GetScene();
                // Each letter's sequence lasts its delay plus the duration of its "anim" state, so
                // the parallel group ends with the last letter.
                int animStateTime = (letterScene.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction)?.Duration ?? 0;
                letterActions.Add(new EmptyIntervalAction(i * 80));
                letterActions.Add(new FuncIntervalAction(() =>
                    letterScene.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
                letterActions.Add(new EmptyIntervalAction(animStateTime));
                i++;
                actions.Add(new SequenceAction(letterActions));
            }
            // The collect animation runs alongside all letter sequences: it sends "animCollect",
            // waits that state's duration, then returns to "defaultCollect".
            int animStateTimeCollect = (_collectWordAnimation.StateMachine.FindStateById("animCollect").EnterAction as AbstractIntervalAction)?.Duration ?? 0;
            AbstractAction wordAction = new ParallelAction(
                new SequenceAction(
                    new FuncIntervalAction(() =>
                        _collectWordAnimation.StateMachine.SendEvent(new ParamEvent<string>("animCollect"))),
                    new EmptyIntervalAction(animStateTimeCollect),
                    new FuncIntervalAction(() =>
                        _collectWordAnimation.StateMachine.SendEvent(new ParamEvent<string>("defaultCollect")))),
                new ParallelAction(actions)
            );
            return wordAction;
        }
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<Game147TopPanel>();
    }
}
