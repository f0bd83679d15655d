/*
 * Lays out a word as a row of letter scenes centred in a container, and opens chosen letters.
 * GenerateWordNode builds the letters once, sums their widths and places them left to right in a
 * new holder, starting at half of the leftover width. GetLetterNode and OpenLetter index into
 * _letters, which stays empty until GenerateWordNode has run, so calling them earlier throws
 * ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using Math = System.Math;
using Node = Pulse.Scene.Node;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.LetterLoader
{
    public class Game147WordScene
    {
        private readonly IHierarchicContentManager _letterContentManager;
        private readonly List<Game147Letter> _letters;
        /// <summary>
        /// This is the sum of all letter widths, set once when the letters are generated and used
        /// to centre the row.
        /// </summary>
        private long _textWidth;
        private readonly string _word;
        private readonly Pulse.Scene.Node _wordContainer;
        private bool _initialized = false;

        public IEnumerable<Game147Letter> Letters => _letters;

        public Game147WordScene(IHierarchicContentManager letterContentManager, Pulse.Scene.Node wordContainer, string word)
        {
            _wordContainer = wordContainer;
            _word = word;
            _letterContentManager = letterContentManager;
            _letters = new List<Game147Letter>();
        }

        private void GenerateLetters()
        {
            // Letters are built once; later calls reuse _letters and _textWidth.
            if(_initialized) return;
            
            _textWidth = 0;
            foreach (var letter in _word)
            {
                var letterModel = new Game147Letter(_letterContentManager, letter, false);
                _textWidth += letterModel.GetBounds().Width;
                _letters.Add(letterModel);
            }
            _initialized = true;
        }

        public Node GetLetterNode(int? index)
        {
            // A null index becomes 0, so it selects the first letter.
            var letterModel = _letters[index.GetValueOrDefault()];
            return letterModel.GetScene();
        }

        /// <summary>
        /// A null list returns a zero-length action. Each listed index opens its letter in
        /// parallel, and a repeated index adds a second open action for the same letter.
        /// </summary>
        public AbstractAction OpenLetter(List<int?> indexes, bool anim)
        {
            var letterOpenActions = new List<AbstractAction>();
            if(indexes == null)
                return new EmptyIntervalAction(0);
            foreach (var index in indexes)
            {
                var letterModel = _letters[index.GetValueOrDefault()];
                letterOpenActions.Add(letterModel.ChangeLetterState(true, anim));
            }

            return new ParallelAction(letterOpenActions);
        }


        public Node GenerateWordNode()
        {
            GenerateLetters();
            var bounds = _wordContainer.BoundingRect;
            // Example: container width 300 and letter total 240 leave 60, so the first letter sits
            // at x 30. Letters wider than the container give 0, and the row then extends past the
            // right edge.
            var spaceForText = Math.Max(bounds.Width - _textWidth, 0);
            // The holder is created with no parent and a draw order of 100. The caller attaches
            // the returned node.
            var centeringHolderScene = new Node(_wordContainer.Game, null) { DrawOrder = 100 };
            var xPosition = spaceForText / 2;

            var positionX = Math.Max(xPosition, 0);
            foreach (var letter in _letters)
            {
                var letterScene = letter.GetScene();

                // Only X is changed. Each letter keeps its own Y, and the next letter starts at
                // this letter's X plus its width.
                letterScene.TransformModel.Position = new Pulse.Vector2D(positionX,
                    letterScene.TransformModel.Position.Y);
                centeringHolderScene.AddChild(letterScene);
                var bnd = letter.GetBounds();
                positionX = bnd.Width+ positionX;
            }
            
            return centeringHolderScene;
        }
    }
}
