/*
 * Wraps one letter tile. The constructor loads a letter scene picked by the character and the
 * mode, initializes it, shows it and writes the character into a bitmap text node.
 * ChangeLetterState then builds actions that switch the tile's state machine and wait for the
 * length of the new state's entry animation. The scene node stays with the tile for its lifetime,
 * and GetScene and GetBounds both read from it.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.LetterLoader
{
    public class Game147Letter
    {
        private Char _letter;
        private readonly Node _scene;
        private readonly BitmapTextNode _textField;

        public Game147Letter(IHierarchicContentManager letterConentManager, Char letter, Boolean dictionary)
        {
            // Dictionary mode writes into "abc_txt0" and word mode into "word_txt". The chosen id
            // has to match a text node in the scene that GetSceneForCharacter selects for the same
            // mode.
            var textString = dictionary ? "abc_txt0" : "word_txt";
            _letter = letter;
            var scene = letterConentManager.Load<Node>("letter" + GetSceneForCharacter(letter, dictionary) + ".scene");
            // The scene is initialized before the text lookup and write, and it is visible and
            // active as soon as the constructor returns.
            scene.Initialize();
            scene.Visible = true;
            scene.Active = true;
            _scene = scene;
            _textField = _scene.FindById<BitmapTextNode>(textString);
            SetText(letter);
        }

        private void SetText(Char text)
        {
            _textField.Text = text.ToString();
        }

        private static String GetSceneForCharacter(Char letter, Boolean dictionary)
        {
            // Dictionary mode uses the ABC scene for every character. Otherwise a space gets the
            // Punctuation scene and any other character gets Medium, so 'a' in word mode loads
            // "letterMedium.scene".
            if (dictionary) return "ABC";
            switch (letter)
            {
                case ' ':
                    return "Punctuation";
                default:
                    return "Medium";
            }
        }
        
        public Rectangle GetBounds()
        {
            return _scene.FindById("CenterHolder").BoundingRect;
        }

        public AbstractAction ChangeLetterState(Boolean open, Boolean anim)
        {
            var seq = new List<AbstractAction>();
            // Open with anim gives "show", open without anim gives "open", and closed gives
            // "default" whatever anim is.
            var state = open ? anim ? "show" : "open" : "default"; 
            
            
            // The wait equals the target state's enter action duration when that action is an
            // interval action, and 0 otherwise, so the returned sequence lasts as long as the
            // entry animation.
            var dur = (_scene.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction)?.Duration ?? 0;
            
            // The event is sent when the sequence runs, not when this method is called, so
            // building the action changes nothing until it is executed.
            seq.Add(new FuncIntervalAction(() =>
            {
                _scene.StateMachine.SendEvent(new ParamEvent<String>(state));
            },true));
            
            seq.Add(new EmptyIntervalAction(dur));
            return new SequenceAction(seq);
        }

        public Boolean IsPunctucation
        {
            // True for a space or any other whitespace character, such as a tab.
            get { return _letter == ' ' || String.IsNullOrWhiteSpace(_letter.ToString()); }
        }

        public Node GetScene()
        {
            return _scene;
        }
        
    }
}
