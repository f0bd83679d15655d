/*
 * Moves slot icons through colour stages as win lines land. Each OnAnimationExited counts a spin
 * and banks one colour every second spin. When a colour is banked and the response has win lines,
 * it spends that colour and tries ProcessColor on each win line until one succeeds. ProcessColor
 * advances the matching ColoredState and sends the new stage to the static, animated and blurred
 * nodes of that icon. It removes the state from the shared list once the final stage is reached.
 * The list passed to the constructor is changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Events;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    // сервис который раскрашивает иконки на слоте
    public class ColoredStateListener : StateMachineListener
    {
        private readonly List<ColoredState> _iconsForColoring;
        private const int step = 2; // ходов (вращений слота) между раскраской иконки выигрышной линии     
        private int spinsCount = 0;
        private Random _rnd = new Random();
        /// <summary>
        /// Bank of earned colours; only its count matters, and each entry is a 0 placeholder.
        /// </summary>
        private List<int> _colorsAvailable = new List<int>() { };
        private IIconModelProvider _iconModelProvider;

        public ColoredStateListener(ServiceContainer container, List<ColoredState> iconIds) : base(container)
        {
            _iconsForColoring = iconIds;
            _iconModelProvider = container.GetService<IIconModelProvider>();
        }

        private bool ProcessColor(Line winLine)
        {

            if (_iconsForColoring.Count > 0)
            {
                var position = _rnd.Next(0, _iconsForColoring.Count);
                var s = _iconsForColoring[position];
                // First tracked state whose SymbolId matches the line; a line for an untracked
                // symbol returns false, so the caller tries the next line.
                var icon = _iconsForColoring.FirstOrDefault(t => t.SymbolId == winLine.SymbolId);
                if (icon != null)
                {
                    s = icon;
                    // A state at Current 0 moves to 1, and its nodes receive "color1" or "anim1".
                    s.Current++;

                    // отрисовка НЕ анимированных иконок
                    foreach (var node in _iconModelProvider.IconModel.GetStaticIcon(s.IconId))
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>("color" + s.Current));
                    }

                    // отрисовка анимированных иконок
                    foreach (var node in _iconModelProvider.IconModel.GetAnimIcon(s.IconId))
                    {
                        // Animated nodes get no event here: their "anim" state takes the enter
                        // action of "anim" plus the stage, so later animations play in the new
                        // colour.
                        node.StateMachine.FindStateById("anim").EnterAction =
                            node.StateMachine.FindStateById("anim" + s.Current).EnterAction;
                    }

                    // отрисовка НЕ анимированных иконок
                    foreach (var node in _iconModelProvider.IconModel.GetBluredStaticIcon(s.IconId))
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>("color" + s.Current));
                    }

                    // отрисовка анимированных иконок
                    foreach (var node in _iconModelProvider.IconModel.GetBluredAnimIcon(s.IconId))
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>("anim" + s.Current));
                    }

                    // With Steps 3, the third colouring makes Current 3 and removes the state, so
                    // later wins of that symbol no longer match.
                    if (s.Current == s.Steps)
                    {
                        _iconsForColoring.Remove(s);
                    }

                    return true;
                }
                
                return false;
            }
            else return true; // некуда добавлять цвет
        }

        protected override void OnAnimationExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            spinsCount += 1;
            // Spins 2, 4, 6 and so on each bank one colour.
            if (spinsCount % step == 0)// добввляем доступный цвет - раз в step-спинов
            {
                _colorsAvailable.Add(0);
            }

            if (_colorsAvailable.Count > 0 && currentResponse.WinLines != null &&
                currentResponse.WinLines.Count > 0) // есть доступный цвет и есть иконки которым его можно добавить
            {
                // The colour is spent before any line is tried, so a response whose win lines are
                // all for untracked symbols uses up the colour with no visible change.
                _colorsAvailable.RemoveAt(0);
                foreach (var win in currentResponse.WinLines)
                {
                    if (ProcessColor(win))
                    {
                        break;
                    }
                }
            }

            base.OnAnimationExited(currentResponse, previousResponse);
        }
    }

    /// <summary>
    /// Colouring progress for one icon: Current is the stage reached and Steps is the last stage.
    /// SymbolId is matched against win lines, and IconId selects the nodes to recolour.
    /// </summary>
    public class ColoredState
    {
        public int Current { get; set; }
        public int IconId { get; set; }
        public int SymbolId { get; set; }
        public int Steps { get; set; }
    }
}
