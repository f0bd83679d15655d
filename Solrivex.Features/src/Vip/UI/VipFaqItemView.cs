/*
 * Shows one expandable FAQ entry. Opening or closing it animates the visible answer height and
 * cuts the answer text down to the words that fit. SetData stores the answer and records every
 * word-break offset. OnInitialize measures the answer's full rendered height and then clears the
 * text, and the popup supplies the tallest answer height so slide durations scale with distance.
 * StartSwitching reverses direction and runs an interpolation whose per-frame callback updates the
 * height, truncates the text and, at the end, sends "opened" or "closed" to the question state
 * machine.
 */
using System;
using System.Collections.Generic;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Size = Pulse.Size;

namespace Solrivex.Features.Vip.UI
{
    public class VipFaqItemView : PopupsProfileFAQItemViewBase
    {
        private enum ItemState
        {
            Opening,
            Closing,
            Opened,
            Closed
        }
        
        private string _answer;
        /// <summary>
        /// The time a slide would take to cover the full _maxAnswerHeight; shorter distances get a
        /// proportional share.
        /// </summary>
        private const int OpenDuration = 500;
        private int _realAnswerHeight;
        private int _fullAnswerHeight;

        private ActionActivator _actionActivator;
        /// <summary>
        /// Tracks the animation direction separately from the state machine. The state machine's
        /// "opened" state stays active for the whole closing slide.
        /// </summary>
        private ItemState _state = ItemState.Closed;
        private List<int> _breakPositions;
        private int _maxAnswerHeight;

        public VipFaqItemView(Node root) : base(root)
        {
            _realAnswerHeight = 0;
        }

        public int AnswerHeight => _fullAnswerHeight;

        public Size GetItemSize()
        {
            var res = new Size(0, 0);
            ContextMarshaller.Marshal(Game, () =>
            {
                res = GetItemSizeInner();
            });
            return res;
        }

        private Size GetItemSizeInner()
        {
            // A closed item reports only its root size. An opened item adds the current animated
            // answer height, which shrinks back toward zero while closing.
            if (!IsOpened())
            {
                return _root.BoundingRect.Size;
            }

            return new Size(_root.BoundingRect.Width, _root.BoundingRect.Height + _realAnswerHeight);
        }

        public bool IsOpened()
        {
            return _questionStates.StateMachine.AnyActiveState(st => st.Id == "opened");
        }

        public void StartSwitching()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                // "opened" is sent at the start of either direction so IsOpened holds during the
                // whole slide. "closed" is sent only when a closing slide ends.
                if (!IsOpened())
                    _questionStates.SendEvent("opened");

                // A click during a slide reverses it from the current height. Closing or Closed
                // becomes Opening, and anything else becomes Closing.
                if (_state == ItemState.Closed || _state == ItemState.Closing)
                    _state = ItemState.Opening;
                else
                    _state = ItemState.Closing;

                var action = CreateAction(_state, _realAnswerHeight, _fullAnswerHeight);

                // Stops any running slide so that two animations never write _realAnswerHeight at
                // the same time.
                if (_actionActivator != null)
                {
                    _actionActivator.Stop();
                    _actionActivator = null;
                }

                _actionActivator = new ActionActivator(FramePulse, action);
                _actionActivator.Start();
            });
        }

        private AbstractIntervalAction CreateAction(ItemState state, int realAnswerHeight, int fullAnswerHeight)
        {
            var duration = 0;
            // Duration is proportional to the remaining distance. For example, with max 200 and
            // current 60, closing takes 500*60/200 = 150. Opening a 100-high answer from 0 takes
            // 500*100/200 = 250.
            if (state == ItemState.Closing || state == ItemState.Closed)
            {
                duration = (int) ((double) OpenDuration * realAnswerHeight / _maxAnswerHeight);
            }
            else
            {
                duration = (int) (OpenDuration * ((double) fullAnswerHeight - realAnswerHeight) / _maxAnswerHeight);
            }

            var slideAction = new InterpolateIntervalAction<int>
            {
                StartValue = realAnswerHeight,
                EndValue = state == ItemState.Closing ? 0 : fullAnswerHeight,
                Duration = duration,
                InterpolateFunction = (start, end, amount) => (int) Math.Round(start + (end - start) * amount)
            };

            slideAction.ValueChange += (sum) =>
            {
                _realAnswerHeight = sum;
                ChooseAnswerToFitWidth(_answer, _realAnswerHeight, _fullAnswerHeight);
                // When the final value is reached, the direction state settles to Closed or Opened
                // and the matching event is sent.
                if (_realAnswerHeight == slideAction.EndValue)
                {
                    _state = state == ItemState.Closing ? ItemState.Closed : ItemState.Opened;
                    _questionStates.SendEvent(_state == ItemState.Opened ? "opened" : "closed");
                }
            };
            return slideAction;
        }

        private void ChooseAnswerToFitWidth(string answer, int realAnswerHeight, int fullAnswerHeight)
        {
            // Maps the visible-height fraction to a break index as a first guess. For example, 10
            // breaks at height 30 of 100 gives idx 3, so the prefix ends at _breakPositions[2]. At
            // full height idx equals Count, which selects the last entry, the whole text.
            var idx = (int) (_breakPositions.Count * (double) realAnswerHeight / fullAnswerHeight);
            if (idx == 0)
            {
                _answerText.Text = "";
            }
            else
            {

                _answerText.Text = answer.Substring(0, _breakPositions[idx - 1]); 


                // If the guess renders too tall, the loop walks backward; otherwise it walks
                // forward, one word break at a time. Walking forward, it stops at the last prefix
                // that still fits. Walking backward, it stops once a prefix falls below the height
                // and keeps the one before it. If neither bound is crossed, the text stays at the
                // last prefix tried.
                var dir = _answerText.TextRenderer.GetRealSize().Height > realAnswerHeight ? -1 : 1;
                for(int i = idx + dir; i >=0 && i < _breakPositions.Count; i+= dir)
                {
                    _answerText.Text = answer.Substring(0, _breakPositions[i]);
                     if (dir > 0 && _answerText.TextRenderer.GetRealSize().Height > realAnswerHeight)
                    {
                        _answerText.Text = answer.Substring(0, _breakPositions[i - dir]);
                        break;
                    }
                    if (dir< 0 && _answerText.TextRenderer.GetRealSize().Height < realAnswerHeight)
                    {
                        _answerText.Text = answer.Substring(0, _breakPositions[i - dir]);
                        break;
                    }
                }
            }
        }

        public void SetData(VipFaqItem vipFaqItem)
        {
            _questionText.Text = vipFaqItem.Question;
            // An answer "Hi you" becomes "Hi you\r\n " of length 9. Its breaks are [0,3,7,8,9,9]:
            // a leading 0, the index after each space, CR or LF, and then the length.
            _answer = vipFaqItem.Answer + "\r\n ";
            _breakPositions = new List<int>{0};
            for (int i = 0; i < _answer.Length; i++)
            {
                if (_answer[i] == ' ' || _answer[i] == '\r' || _answer[i] == '\n')
                {
                    _breakPositions.Add(i + 1);
                }
            }
            _breakPositions.Add(_answer.Length);


            _answerText.Text = _answer;
        }


        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Measures whatever text the answer field holds at this point, then clears it so the
            // item starts collapsed. AnswerHeight returns this value.
            _fullAnswerHeight = _answerText.TextRenderer.GetRealSize().Height;
            _answerText.Text = "";
        }

        public void SetMaxAnswerHeight(int maxAnswerHeight)
        {
            _maxAnswerHeight = maxAnswerHeight;
        }

    }
}
