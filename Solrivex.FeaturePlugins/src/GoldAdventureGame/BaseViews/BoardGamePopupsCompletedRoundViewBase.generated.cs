/*
 * Binds a scene subtree to typed fields and drives its state machines with named string events.
 * InitializeComponent must run first: it resolves Modes, then winController and ReelsStates
 * beneath it, then four reel nodes with fifteen icon nodes each, and finally the start button,
 * whose Clicked event it wires. Every event method afterwards sends a ParamEvent<string> to the
 * StateMachine of one of those cached nodes. Each event has a form dispatched through
 * ContextMarshaller.MarshalAsync and a Sync form that uses Marshal or can skip marshalling.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGamePopupsCompletedRoundViewBase : Node
    {
        /// <summary>
        /// Each lookup searches only under the node found just before it, so the same child name,
        /// such as icon_2_4, resolves to a different node under each of reel_3, reel_2, reel_1 and
        /// reel_0. Searching a child before its parent is assigned would break that. The first
        /// missing node throws ViewVerificationException naming the field and leaves every later
        /// field unassigned, so the start button handler is attached only when every lookup has
        /// succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

            _winController = _modes.BfSearch<Node>("winController");
            if (_winController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winController");

            _boosterCount = _winController.BfSearch<BitmapTextNode>("boosterCount");
            if (_boosterCount == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boosterCount");

            _boosterHolder = _winController.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boosterHolder");

            _reelsStates = _modes.BfSearch<Node>("ReelsStates");
            if (_reelsStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reelsStates");

            _reel_3 = _reelsStates.BfSearch<Node>("reel_3");
            if (_reel_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3");

            _reel_3icon_2_4 = _reel_3.BfSearch<Node>("icon_2_4");
            if (_reel_3icon_2_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_2_4");

            _reel_3icon_2_3 = _reel_3.BfSearch<Node>("icon_2_3");
            if (_reel_3icon_2_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_2_3");

            _reel_3icon_2_2 = _reel_3.BfSearch<Node>("icon_2_2");
            if (_reel_3icon_2_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_2_2");

            _reel_3icon_2_1 = _reel_3.BfSearch<Node>("icon_2_1");
            if (_reel_3icon_2_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_2_1");

            _reel_3icon_2_0 = _reel_3.BfSearch<Node>("icon_2_0");
            if (_reel_3icon_2_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_2_0");

            _reel_3icon_1_4 = _reel_3.BfSearch<Node>("icon_1_4");
            if (_reel_3icon_1_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_1_4");

            _reel_3icon_1_3 = _reel_3.BfSearch<Node>("icon_1_3");
            if (_reel_3icon_1_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_1_3");

            _reel_3icon_1_2 = _reel_3.BfSearch<Node>("icon_1_2");
            if (_reel_3icon_1_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_1_2");

            _reel_3icon_1_1 = _reel_3.BfSearch<Node>("icon_1_1");
            if (_reel_3icon_1_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_1_1");

            _reel_3icon_1_0 = _reel_3.BfSearch<Node>("icon_1_0");
            if (_reel_3icon_1_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_1_0");

            _reel_3icon_0_4 = _reel_3.BfSearch<Node>("icon_0_4");
            if (_reel_3icon_0_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_0_4");

            _reel_3icon_0_3 = _reel_3.BfSearch<Node>("icon_0_3");
            if (_reel_3icon_0_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_0_3");

            _reel_3icon_0_2 = _reel_3.BfSearch<Node>("icon_0_2");
            if (_reel_3icon_0_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_0_2");

            _reel_3icon_0_1 = _reel_3.BfSearch<Node>("icon_0_1");
            if (_reel_3icon_0_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_0_1");

            _reel_3icon_0_0 = _reel_3.BfSearch<Node>("icon_0_0");
            if (_reel_3icon_0_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3icon_0_0");

            _reel_2 = _reelsStates.BfSearch<Node>("reel_2");
            if (_reel_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2");

            _reel_2icon_2_4 = _reel_2.BfSearch<Node>("icon_2_4");
            if (_reel_2icon_2_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_2_4");

            _reel_2icon_2_3 = _reel_2.BfSearch<Node>("icon_2_3");
            if (_reel_2icon_2_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_2_3");

            _reel_2icon_2_2 = _reel_2.BfSearch<Node>("icon_2_2");
            if (_reel_2icon_2_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_2_2");

            _reel_2icon_2_1 = _reel_2.BfSearch<Node>("icon_2_1");
            if (_reel_2icon_2_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_2_1");

            _reel_2icon_2_0 = _reel_2.BfSearch<Node>("icon_2_0");
            if (_reel_2icon_2_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_2_0");

            _reel_2icon_1_4 = _reel_2.BfSearch<Node>("icon_1_4");
            if (_reel_2icon_1_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_1_4");

            _reel_2icon_1_3 = _reel_2.BfSearch<Node>("icon_1_3");
            if (_reel_2icon_1_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_1_3");

            _reel_2icon_1_2 = _reel_2.BfSearch<Node>("icon_1_2");
            if (_reel_2icon_1_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_1_2");

            _reel_2icon_1_1 = _reel_2.BfSearch<Node>("icon_1_1");
            if (_reel_2icon_1_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_1_1");

            _reel_2icon_1_0 = _reel_2.BfSearch<Node>("icon_1_0");
            if (_reel_2icon_1_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_1_0");

            _reel_2icon_0_4 = _reel_2.BfSearch<Node>("icon_0_4");
            if (_reel_2icon_0_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_0_4");

            _reel_2icon_0_3 = _reel_2.BfSearch<Node>("icon_0_3");
            if (_reel_2icon_0_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_0_3");

            _reel_2icon_0_2 = _reel_2.BfSearch<Node>("icon_0_2");
            if (_reel_2icon_0_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_0_2");

            _reel_2icon_0_1 = _reel_2.BfSearch<Node>("icon_0_1");
            if (_reel_2icon_0_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_0_1");

            _reel_2icon_0_0 = _reel_2.BfSearch<Node>("icon_0_0");
            if (_reel_2icon_0_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2icon_0_0");

            _reel_1 = _reelsStates.BfSearch<Node>("reel_1");
            if (_reel_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1");

            _reel_1icon_2_4 = _reel_1.BfSearch<Node>("icon_2_4");
            if (_reel_1icon_2_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_2_4");

            _reel_1icon_2_3 = _reel_1.BfSearch<Node>("icon_2_3");
            if (_reel_1icon_2_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_2_3");

            _reel_1icon_2_2 = _reel_1.BfSearch<Node>("icon_2_2");
            if (_reel_1icon_2_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_2_2");

            _reel_1icon_2_1 = _reel_1.BfSearch<Node>("icon_2_1");
            if (_reel_1icon_2_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_2_1");

            _reel_1icon_2_0 = _reel_1.BfSearch<Node>("icon_2_0");
            if (_reel_1icon_2_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_2_0");

            _reel_1icon_1_4 = _reel_1.BfSearch<Node>("icon_1_4");
            if (_reel_1icon_1_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_1_4");

            _reel_1icon_1_3 = _reel_1.BfSearch<Node>("icon_1_3");
            if (_reel_1icon_1_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_1_3");

            _reel_1icon_1_2 = _reel_1.BfSearch<Node>("icon_1_2");
            if (_reel_1icon_1_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_1_2");

            _reel_1icon_1_1 = _reel_1.BfSearch<Node>("icon_1_1");
            if (_reel_1icon_1_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_1_1");

            _reel_1icon_1_0 = _reel_1.BfSearch<Node>("icon_1_0");
            if (_reel_1icon_1_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_1_0");

            _reel_1icon_0_4 = _reel_1.BfSearch<Node>("icon_0_4");
            if (_reel_1icon_0_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_0_4");

            _reel_1icon_0_3 = _reel_1.BfSearch<Node>("icon_0_3");
            if (_reel_1icon_0_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_0_3");

            _reel_1icon_0_2 = _reel_1.BfSearch<Node>("icon_0_2");
            if (_reel_1icon_0_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_0_2");

            _reel_1icon_0_1 = _reel_1.BfSearch<Node>("icon_0_1");
            if (_reel_1icon_0_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_0_1");

            _reel_1icon_0_0 = _reel_1.BfSearch<Node>("icon_0_0");
            if (_reel_1icon_0_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1icon_0_0");

            _reel_0 = _reelsStates.BfSearch<Node>("reel_0");
            if (_reel_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0");

            _reel_0icon_2_4 = _reel_0.BfSearch<Node>("icon_2_4");
            if (_reel_0icon_2_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_2_4");

            _reel_0icon_2_3 = _reel_0.BfSearch<Node>("icon_2_3");
            if (_reel_0icon_2_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_2_3");

            _reel_0icon_2_2 = _reel_0.BfSearch<Node>("icon_2_2");
            if (_reel_0icon_2_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_2_2");

            _reel_0icon_2_1 = _reel_0.BfSearch<Node>("icon_2_1");
            if (_reel_0icon_2_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_2_1");

            _reel_0icon_2_0 = _reel_0.BfSearch<Node>("icon_2_0");
            if (_reel_0icon_2_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_2_0");

            _reel_0icon_1_4 = _reel_0.BfSearch<Node>("icon_1_4");
            if (_reel_0icon_1_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_1_4");

            _reel_0icon_1_3 = _reel_0.BfSearch<Node>("icon_1_3");
            if (_reel_0icon_1_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_1_3");

            _reel_0icon_1_2 = _reel_0.BfSearch<Node>("icon_1_2");
            if (_reel_0icon_1_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_1_2");

            _reel_0icon_1_1 = _reel_0.BfSearch<Node>("icon_1_1");
            if (_reel_0icon_1_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_1_1");

            _reel_0icon_1_0 = _reel_0.BfSearch<Node>("icon_1_0");
            if (_reel_0icon_1_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_1_0");

            _reel_0icon_0_4 = _reel_0.BfSearch<Node>("icon_0_4");
            if (_reel_0icon_0_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_0_4");

            _reel_0icon_0_3 = _reel_0.BfSearch<Node>("icon_0_3");
            if (_reel_0icon_0_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_0_3");

            _reel_0icon_0_2 = _reel_0.BfSearch<Node>("icon_0_2");
            if (_reel_0icon_0_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_0_2");

            _reel_0icon_0_1 = _reel_0.BfSearch<Node>("icon_0_1");
            if (_reel_0icon_0_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_0_1");

            _reel_0icon_0_0 = _reel_0.BfSearch<Node>("icon_0_0");
            if (_reel_0icon_0_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0icon_0_0");

            _startBtn = _modes.BfSearch<ButtonNode>("startBtn");
            if (_startBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _startBtn");
            _startBtn.Clicked += this.OnstartBtnClicked;
        }

        #region Events

        /// <summary>
        /// The lambda captures this, so _modes is read when the marshaller runs the lambda, not
        /// when this method is called.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            // The ParamEvent is built inside the lambda, so each dispatch creates its own event
            // object.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal true, the send is logged and goes through ContextMarshaller.Marshal rather
        /// than MarshalAsync. With marshal false, it runs directly on the calling thread and skips
        /// both the marshaller and the log.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // This is the only path in the method that sends without logging, so calls made
                // with marshal set to false leave no trace in the log.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// The event string is passed as is, and this code does not define which state "default" or
        /// "show" leads to.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Targets _winController, which is resolved beneath Modes but has its own StateMachine, so
        /// its events go to it directly rather than through the Modes machine.
        /// </summary>
        public void winController_one_booster()
        {
            Log.Info("Sending event winController one_booster");
            ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
        }

        public void winController_one_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController one_booster");
                ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
            }
            else
            {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
            }
        }

        public void winController_regular()
        {
            Log.Info("Sending event winController regular");
            ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        public void winController_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController regular");
                ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// The four ReelsStates events differ only in their string, from "4_reel" down to "1_reel".
        /// Each method name is the node name followed by that string, and a new event follows the
        /// same async-plus-Sync pair pattern.
        /// </summary>
        public void ReelsStates_4_reel()
        {
            Log.Info("Sending event ReelsStates 4_reel");
            ContextMarshaller.MarshalAsync(Game, () => _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("4_reel")));
        }

        public void ReelsStates_4_reel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ReelsStates 4_reel");
                ContextMarshaller.Marshal(Game, () => _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("4_reel")));
            }
            else
            {
                _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("4_reel"));
            }
        }

        public void ReelsStates_3_reel()
        {
            Log.Info("Sending event ReelsStates 3_reel");
            ContextMarshaller.MarshalAsync(Game, () => _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("3_reel")));
        }

        public void ReelsStates_3_reel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ReelsStates 3_reel");
                ContextMarshaller.Marshal(Game, () => _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("3_reel")));
            }
            else
            {
                _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("3_reel"));
            }
        }

        public void ReelsStates_2_reel()
        {
            Log.Info("Sending event ReelsStates 2_reel");
            ContextMarshaller.MarshalAsync(Game, () => _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("2_reel")));
        }

        public void ReelsStates_2_reel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ReelsStates 2_reel");
                ContextMarshaller.Marshal(Game, () => _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("2_reel")));
            }
            else
            {
                _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("2_reel"));
            }
        }

        public void ReelsStates_1_reel()
        {
            Log.Info("Sending event ReelsStates 1_reel");
            ContextMarshaller.MarshalAsync(Game, () => _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("1_reel")));
        }

        public void ReelsStates_1_reel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ReelsStates 1_reel");
                ContextMarshaller.Marshal(Game, () => _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("1_reel")));
            }
            else
            {
                _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("1_reel"));
            }
        }

        /// <summary>
        /// The icon events here address only _reel_3icon_2_4, which is the node found as icon_2_4
        /// under reel_3, not the same-named nodes under the other reels.
        /// </summary>
        public void reel_3icon_2_4_icon_wild()
        {
            Log.Info("Sending event reel_3icon_2_4 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        public void reel_3icon_2_4_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_2_4 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_3icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// "icon_wild_4", "icon_wild_5" and "icon_wild_2" are separate event strings sent to the
        /// same icon node as "icon_wild".
        /// </summary>
        public void reel_3icon_2_4_icon_wild_4()
        {
            Log.Info("Sending event reel_3icon_2_4 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_3icon_2_4_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_2_4 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_3icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        public void reel_3icon_2_4_icon_wild_5()
        {
            Log.Info("Sending event reel_3icon_2_4 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_3icon_2_4_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_2_4 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_3icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        public void reel_3icon_2_4_icon_wild_2()
        {
            Log.Info("Sending event reel_3icon_2_4 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Passing marshal as false sends icon_wild_2 at once from the caller. In icon_wild_2(),
        /// the send happens whenever MarshalAsync runs the lambda.
        /// </summary>
        public void reel_3icon_2_4_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_2_4 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_3icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        #endregion
    }
}
