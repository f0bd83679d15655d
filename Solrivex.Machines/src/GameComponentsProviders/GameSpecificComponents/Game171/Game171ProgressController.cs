/*
 * Drives the progress bar on the game node. One or more bars with id "progress" always hold the
 * same value, counted in steps out of 60 per full bar, and four locks lock_0 to lock_3 open as
 * each quarter of 15 steps is passed. The public update methods return action sequences instead of
 * acting at once, but they move _currentStep to the target while building, so the next call
 * measures from that target. In free spins the bar can wrap: it fills to full, the flag opens, the
 * bar and locks reset, and the overflow fills from zero. The multipliers for the crossed quarters
 * are handed to Game171MultiplierController. In the base game progress is capped at one full bar.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game171
{
    public class Game171ProgressController : GameComponentProvider
    {
        /// <summary>
        /// Every callback writes the same value to each of these bars, and the first one is read
        /// back as the current fill, from 0 to 1.
        /// </summary>
        private List<ProgressBarNode> _progress;
        private Node _flag;
        private Node _fs_up;
        /// <summary>
        /// Progress in steps, with 60 per full bar. In free spins it can exceed 60 and is then
        /// taken modulo 60.
        /// </summary>
        private int _currentStep;
        private Game171RandomWildProvider _randomWildProvider;
        private Game171MultiplierController _multiplierController;
        private readonly IReelSoundModel _reelsSoundModel;

        private Node _gameNode;
        /// <summary>
        /// Number of quarters whose lock the free-spin callbacks have already opened, from 0 to 4,
        /// so each lock is switched only once as the value rises. ResetProgress and RecoverProgress
        /// set it.
        /// </summary>
        private int _lastOpenedStep = 0;
        private Node _reel_bg;

        public Game171ProgressController(ServiceContainer container): base(container)
        {
            _gameNode = container.GetService<ISlotGame>().GameNode;

            _randomWildProvider = container.GetService<Game171RandomWildProvider>();
            _multiplierController = container.GetService<Game171MultiplierController>();

            _progress = _gameNode.FindAllById<ProgressBarNode>("progress");
            _flag = _gameNode.FindById<Node>("flag");
            _reel_bg = _gameNode.FindById<Node>("reel_bg");
            _fs_up = _gameNode.FindById<Node>("fs_up");

            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        /// <summary>
        /// Switches all four locks to "empty" immediately, outside any action sequence.
        /// ResetProgress does the same as part of its returned action.
        /// </summary>
        public void CloseLocks()
        {
            for (int i = 0; i < 4; i++)
            {
                _gameNode.FindById<Node>($"lock_{i}").StateMachine.SwitchToState("empty");
            }
        }
        /// <summary>
        /// Builds the free-spin animation from _currentStep to step. mults holds one entry per
        /// quarter to be released, in the dictionary's enumeration order. Returns an empty action
        /// when step is not above the current step.
        /// </summary>
        public AbstractAction UpdateProgressInFreeSpins(int step, Dictionary<int, int> mults)
        {
            if (_currentStep >= step)
            {
                    return new EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();


            actions.Add(new FuncIntervalAction(
                () => {
                     _reelsSoundModel.GetSoundInstance("step_update").Stop();
                     _reelsSoundModel.GetSoundInstance("step_update").Play();
                }));

            int deltaStep = step - _currentStep;
            // Steps still needed to fill the current bar. With _currentStep at 50 this is 10, and
            // at 20 it is 40.
            int firstPartStep = 60 - (_currentStep % 60);

      
            // The first part ends at a full bar when the target reaches or passes it, and
            // otherwise at the target's place in the bar. For example, 20 to 50 ends at 50, while
            // 50 to 80 ends at 60.
            int progress2Steps = (firstPartStep <= deltaStep) ? 60 : step % 60;
           
            // Steps left over past the full bar, which the second part animates from zero. This is
            // negative when the bar does not fill (20 to 50 gives -10) and 20 for 50 to 80.
            int deltaStepsRest = deltaStep - firstPartStep;

            // ищем разницу в четвертинках прогрессбара, для того чтобы выделить мульт который надо обновить
            var oldStepsFirst = _currentStep >= 60 ? (_currentStep % 60) / 15 : _currentStep / 15;
            // Quarters crossed by the first part. From 20 to 50 this is 50/15 - 20/15 = 3 - 1 = 2
            // multipliers, and from 50 to 80 it is 60/15 - 50/15 = 4 - 3 = 1.
            int deltaStepsToMult = progress2Steps / 15 - oldStepsFirst;


            // Fills from the first bar's value at build time to the first part's end, lasting 100
            // per step of the whole delta. The callback turns the value into a quarter count (0.5
            // gives 2) and opens lock_(count-1) only when that count exceeds _lastOpenedStep.
            var updateProgr = new InterpolateIntervalAction<float>().WithParameters(
                                    (step - _currentStep) * 100,
                                    _progress.First().Numeric.Value,
                                    progress2Steps / 60f,
                                    MathHelper.LinearInterpolation,
                                    (d) =>
                                    {
                                        foreach (var p in _progress)
                                        {
                                            p.Numeric.Value = d;
                                        }

                                        var currentstep = (int)(_progress.First().Numeric.Value / 0.25f);

                                        //если новая цифра выше старой открываем новый замочек
                                        if (currentstep > _lastOpenedStep)
                                        {
                                            _lastOpenedStep = currentstep;
                                            _gameNode.FindById<Node>($"lock_{currentstep - 1}").StateMachine.SwitchToState("anim");
                                        }
                                    }
                                );

            actions.Add(updateProgr);
           


            actions.Add(new FuncIntervalAction(
                () =>
                {
                    _reelsSoundModel.GetSoundInstance("step_update").Stop();
                }));

            // Keys and Values of one unchanged Dictionary enumerate in matching order. Taking the
            // same count from each therefore rebuilds the first deltaStepsToMult entries as pairs
            // for the first part.
            var keys = mults.Keys.Take(deltaStepsToMult).ToList();
            var values = mults.Values.Take(deltaStepsToMult).ToList();

            var copyDictionary = new Dictionary<int, int>();
            for (int i = 0; i < keys.Count; i++)
            {
                copyDictionary.Add(keys[i], values[i]);
            }

            actions.Add(_multiplierController.SetMultiplier(copyDictionary, needFlyAnim: true));

               
            // When the bar fills, the sequence pauses, opens the flag, resets the bar and locks,
            // and closes the flag before any second part. ResetProgress(false) leaves _currentStep
            // alone, since it is set to step below.
            if (progress2Steps == 60)
            {
                actions.Add(new EmptyIntervalAction(1000));
                actions.Add(new FuncIntervalAction(
                () => {
                    _flag.StateMachine.SwitchToState("openFlag");
                }));

                actions.Add(new EmptyIntervalAction(500));

                actions.Add(ResetProgress(false));

                actions.Add(new EmptyIntervalAction(500));

               
                    actions.Add(new FuncIntervalAction(
                    () => {
                        _flag.StateMachine.SwitchToState("closeFlag");
                    }));


            }


            // Runs only when the target passes the full bar. The leftover steps fill from zero and
            // last at least 700. Because the reset zeroed _lastOpenedStep, locks reopen from
            // lock_0: for 50 to 80 the bar ends at 20/60, which opens lock_0. Every mults entry
            // past the first part's count is released afterwards.
            if (deltaStepsRest > 0)
            {
                actions.Add(new FuncIntervalAction(
                    () =>
                    {
                        _reelsSoundModel.GetSoundInstance("step_update").Stop();
                        _reelsSoundModel.GetSoundInstance("step_update").Play();
                    }));

                var updateProgr2 = new InterpolateIntervalAction<float>().WithParameters(
                                        Math.Max((step - _currentStep) * 100,700),
                                        0f,
                                        deltaStepsRest / 60f,
                                        MathHelper.LinearInterpolation,
                                        (d) =>
                                        {
                                            foreach (var p in _progress)
                                            {
                                                p.Numeric.Value = d;
                                            }

                                            var currentstep = (int)(_progress.First().Numeric.Value / 0.25f);

                                        //если новая цифра выше старой открываем новый замочек
                                        if (currentstep > _lastOpenedStep)
                                            {
                                                _lastOpenedStep = currentstep;
                                                _gameNode.FindById<Node>($"lock_{currentstep - 1}").StateMachine.SwitchToState("anim");
                                            }
                                        }
                                    );

                actions.Add(updateProgr2);



                actions.Add(new FuncIntervalAction(
                    () =>
                    {
                        _reelsSoundModel.GetSoundInstance("step_update").Stop();
                    }));

                // Skip with the same count takes every remaining entry, in the same paired order
                // as the first part.
                var keys2 = mults.Keys.Skip(deltaStepsToMult).ToList();
                var values2 = mults.Values.Skip(deltaStepsToMult).ToList();

                var copyDictionary2 = new Dictionary<int, int>();
                for (int i = 0; i < keys2.Count; i++)
                {
                    copyDictionary2.Add(keys2[i], values2[i]);
                }

                actions.Add(_multiplierController.SetMultiplier(copyDictionary2, needFlyAnim: true));
            }


            // Set while the actions are built, not when they play, so a later call measures its
            // delta from this target.
            _currentStep = step;

            return new SequenceAction(actions);
            
        }
        /// <summary>
        /// Base-game variant. The target is capped at 60 so the bar never wraps, and neither
        /// multipliers nor the flag are involved.
        /// </summary>
        public AbstractAction UpdateProgressInBaseGame(int step)
        {
            if (step > 60)
                step = 60;


            if (_currentStep >= step)
            {
                    return new EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();


            actions.Add(new FuncIntervalAction(
                () => {
                     _reelsSoundModel.GetSoundInstance("step_update").Stop();
                     _reelsSoundModel.GetSoundInstance("step_update").Play();
                }));

            // Unlike the free-spin callbacks, this one neither checks nor updates _lastOpenedStep.
            // Each time it runs with the value at 0.25 or above, it switches the current quarter's
            // lock to "anim".
            var updateProgr = new InterpolateIntervalAction<float>().WithParameters(
                                    (step - _currentStep) * 100,
                                    _progress.First().Numeric.Value,
                                    step/ 60f,
                                    MathHelper.LinearInterpolation,
                                    (d) => {
                                        foreach (var p in _progress)
                                        {
                                            p.Numeric.Value = d;
                                        }

                                      var currentstep = (int)(_progress.First().Numeric.Value / 0.25f);

                                    if (currentstep > 0)
                                        {
                                              _gameNode.FindById<Node>($"lock_{currentstep - 1}").StateMachine.SwitchToState("anim");
                                        }

                                    //при достижеии таргета включаем кнопку FS UP
                                    if (d == 1) {
                                        _fs_up.StateMachine.SwitchToState("anim");
                                    }
                                    }
                                );

            actions.Add(updateProgr);



            actions.Add(new FuncIntervalAction(
                () =>
                {
                    _reelsSoundModel.GetSoundInstance("step_update").Stop();
                }));


            _currentStep = step;

            return new SequenceAction(actions);

        }

        /// <summary>
        /// Restores state without animation. _currentStep is set now, and the returned action sets
        /// every bar to the position within the current bar and records the quarters passed. For
        /// example, step 75 gives 15/60 = 0.25 and _lastOpenedStep 1. Lock nodes are not switched
        /// here.
        /// </summary>
        public AbstractAction RecoverProgress(int step)
        {
            _currentStep = step;
            return new FuncIntervalAction(
                () => {
                    foreach (var p in _progress)
                    {
                        p.Numeric.Value = (float)(step % 60) / 60;
                    }

                    var initStep = (int)(_progress.First().Numeric.Value / 0.25f);
                    _lastOpenedStep = initStep;
                });
        }

        /// <summary>
        /// Empties the bar over 600, starting from the first bar's value at build time. In
        /// parallel, all locks switch to "empty" and _lastOpenedStep returns to 0 at the start.
        /// Passing false keeps _currentStep for the free-spin wrap.
        /// </summary>
        public AbstractAction ResetProgress(bool resetStep = true)
        {
            if (resetStep)
            {
                _currentStep = 0;
            }

            return new ParallelAction(
                new InterpolateIntervalAction<float>().WithParameters(
                                   600,
                                   _progress.First().Numeric.Value,
                                   0,
                                   MathHelper.LinearInterpolation,
                                     (d) =>
                                     {
                                         foreach (var p in _progress)
                                         {
                                             p.Numeric.Value = d;
                                         }
                                     }
                                 ),
            new FuncIntervalAction(
                () =>
                {
                    for (int i = 0; i < 4; i++)
                    {
                        _gameNode.FindById<Node>($"lock_{i}").StateMachine.SwitchToState("empty");
                    }

                    _lastOpenedStep = 0;
                }));
        }

        /// <summary>
        /// Waits 300, switches reel_bg to its "fs" state, then runs a full reset that also zeroes
        /// _currentStep.
        /// </summary>
        public AbstractAction ShowFsPorgress()
        {
            return new SequenceAction(new EmptyIntervalAction(300),
                new FuncIntervalAction(
                    () => {
                        _reel_bg.StateMachine.SwitchToState("fs");
                    }),
                ResetProgress());
        }

        /// <summary>
        /// Moves from value1 toward value2 by the eased fraction that GetTimeAmount returns.
        /// </summary>
        private static float EaseOutCubic(float value1, float value2, float amount)
        {
            return value1 + (value2 - value1) * GetTimeAmount(amount);
        }

        /// <summary>
        /// Exponential ease-out 1 - 2^(-10x): 0 gives 0 and 0.5 gives 0.96875. An input of 1 is
        /// special-cased to return exactly 1, because the formula would give about 0.999.
        /// </summary>
        private static float GetTimeAmount(float x)
        {
            return x == 1 ? 1 : 1 - (float)Math.Pow(2, -10 * x);
        }
    }
}
