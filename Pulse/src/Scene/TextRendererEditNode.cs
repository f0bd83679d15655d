/*
 * Adds soft-keyboard editing and a blinking cursor to a text node. A completed touch inside the
 * node opens the platform soft input with the current text and a cursor index computed from the
 * touch position. Text events replace the edited text, and a released Back or Enter key hides the
 * keyboard. While this node is the input receiver, drawing alternates between the text with a
 * cursor glyph inserted and the plain text. The cursor layout is cached by position and dropped
 * whenever the formatted text changes.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics.Batching;
using Pulse.Input;
using Pulse.Text;

namespace Pulse.Scene
{
    public class TextRendererEditNode : TextRendererNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        /// <summary>
        /// Together with the cached position below, this marks whether _cursorRenderParameters can
        /// be reused; -1 forces the first build.
        /// </summary>
        private bool _cursorRenderParametersInvalid = true;
        private int _cursorRenderParametersPosition = -1;
        private TextLineRenderParameters _cursorRenderParameters;
        /// <summary>
        /// Phase of the blink cycle, wrapping at 1000.
        /// </summary>
        private long _cursorTimer;

        #region Overrides of TextRendererNode

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        #endregion

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<TextRendererEditNode, int>("MaxTextLength",
                                                 (o, v) => o.EditedLine.MaxLength = v,
                                                 o => o.EditedLine.MaxLength);
            return TextRendererNode.RegisterProperties(map);
        }


        protected TextRendererEditNode(Game game, IContentManager contentManager) :
            base(game, contentManager)
        {
            IsTouchable = true;

            // The base constructor subscribed first, so the renderer already holds the new text
            // when this handler drops the cached cursor layout.
            EditedLine.FormatedTextChanged += delegate { InvalidateCursorRenderParameters(); };
        }
        private void HideKeyboardForSelf()
        {
            // Only closes the keyboard when this node owns it, leaving a keyboard opened for
            // another node alone.
            if (Game.Platform.InputManager.InputReceiver == this)
            {
                Game.Platform.InputManager.HideSoftInput();
            }
        }
        #region Overrides of Node

        protected override void OnDeinitialize()
        {
            HideKeyboardForSelf();
            base.OnDeinitialize();
        }

        protected override void OnActiveChanged()
        {
            HideKeyboardForSelf();
            base.OnActiveChanged();
        }

        #endregion

        #region Overrides of Node

        public override void DispatchEvent(Event e)
        {
            KeyEvent keyEvent = e as KeyEvent;
            if (keyEvent != null)
            {
                OnKey(keyEvent);

            }
            else
            {
                TextEvent textEvent = e as TextEvent;
                if (textEvent != null)
                {
                    // The event's text replaces the whole edited text rather than being appended.
                    EditedLine.Text = textEvent.Text;
                    textEvent.Accept();
                }
            }


            // Every event, handled here or not, still reaches the base dispatch.
            base.DispatchEvent(e);
        }

        #endregion

        public TextLineRenderParameters GetCursorRenderParameters(int cursorPosition)
        {
            if (_cursorRenderParametersInvalid || _cursorRenderParametersPosition != cursorPosition)
            {
                _cursorRenderParameters = CreateCursorRenderParameters(cursorPosition);
                _cursorRenderParametersInvalid = false;
                _cursorRenderParametersPosition = cursorPosition;
            }
            return _cursorRenderParameters;

        }
        /// <summary>
        /// Inserts a "|" glyph with zero advance at the cursor index, so following glyphs keep
        /// their places. Example: glyphs a,b with cursor 1 give a,|,b. An index at or past the end
        /// puts the cursor last, because once j reaches the glyph count the remaining slot gets the
        /// cursor.
        /// </summary>
        private TextLineRenderParameters CreateCursorRenderParameters(int cursorPosition)
        {
            if (Text.Length > 0)
            {
                TextLineRenderParameters trp = TextLineRenderer.GetRenderParameters();
                Glyph[] glyphs = TextLineRenderer.GlyphMap.WarmUp("|");
                if (glyphs.Length == 0 || glyphs[0] == null)
                {

                    // Without a cursor glyph in the map, the plain text layout is returned.
                    return trp;
                }
                Glyph newCursorGlyph = UpdateCursorOffset(glyphs[0]);

                GlyphRenderParameters[] newGlyphs = new GlyphRenderParameters[trp.Glyphs.Length + 1];
                for (int i = 0, j = 0; i < newGlyphs.Length; i++)
                {
                    if (i != cursorPosition && j < trp.Glyphs.Length)
                    {
                        newGlyphs[i] = trp.Glyphs[j];
                        j++;

                    }
                    else
                    {
                        newGlyphs[i] = new GlyphRenderParameters() { Advance = 0, Glyph = newCursorGlyph };
                    }
                }

                return new TextLineRenderParameters
                {
                    Bounds = trp.Bounds,
                    Glyphs = newGlyphs,
                    LineAdvance = trp.LineAdvance,
                    Texture = trp.Texture
                };
            }
            else
            {
                // With empty text, the layout of the cursor string itself is used, and its single
                // glyph is replaced by the recentred one.
                TextLineRenderParameters trp = TextLineRenderer.GetRenderParameters("|");
                Glyph cursorGlyph = trp.Glyphs[0].Glyph;
                if (cursorGlyph == null)
                {
                    return TextLineRenderer.GetRenderParameters();
                }
                cursorGlyph = UpdateCursorOffset(cursorGlyph);
                trp.Glyphs[0] = new GlyphRenderParameters() { Advance = 0, Glyph = cursorGlyph };
                return trp;
            }
        }
        private Glyph UpdateCursorOffset(Glyph cursorGlyph)
        {
            // Dividing the texture coordinates by the inverse texture size turns them back into
            // pixels, e.g. U1 0.25 on a 512-wide texture gives x 128.
            Rectangle newSource = new Rectangle(
                (int)(cursorGlyph.U1 / cursorGlyph.Texture.InverseWidth),
                (int)(cursorGlyph.V1 / cursorGlyph.Texture.InverseHeight),
                cursorGlyph.SourceWidth,
                cursorGlyph.SourceHeight);
            // Moves the glyph left by half its width so it centres on the insertion point, and
            // shifts it vertically by half of LineHeight minus BaseOffset.
            Point newOffset = new Point(cursorGlyph.Offset.X - cursorGlyph.Width / 2,
                             cursorGlyph.Offset.Y - (TextLineRenderer.GlyphMap.LineHeight -
                             TextLineRenderer.GlyphMap.BaseOffset) / 2);
            cursorGlyph = new Glyph(cursorGlyph.Texture,
                                      cursorGlyph.Id,
                                      newSource,
                                      newOffset,
                                      new Size(cursorGlyph.Width, cursorGlyph.Height));
            return cursorGlyph;
        }
        private void InvalidateCursorRenderParameters()
        {
            _cursorRenderParametersInvalid = true;
        }
        #region Overrides of TextRendererNode

        protected override void DrawSelf(GameTime time, Batcher batcher)
        {
            if (Game.Platform.InputManager.InputReceiver == this)
            {
                int cursorPosition = Game.Platform.InputManager.Keyboard.CursorPosition;

                {
                    // Moving the cursor restarts the cycle at 0, so it appears at once; drawing it
                    // then updates the cached position.
                    if (_cursorRenderParametersPosition != cursorPosition)
                    {
                        _cursorTimer = 0;
                    }
                    else
                    {
                        // Adds elapsed ticks divided by 10000 and wraps at 1000; values below 500
                        // draw the cursor, so it is shown for half of each cycle.
                        _cursorTimer = (_cursorTimer + time.ElapsedTime.Ticks / 10000) % 1000;

                    }
                    if (_cursorTimer < 500)
                    {
                        DrawCursor(batcher, cursorPosition);
                        // The cursor layout already contains all text glyphs, so the base draw is
                        // skipped.
                        return;
                    }
                }
            }
            base.DrawSelf(time, batcher);
        }

        private void DrawCursor(Batcher batcher, int cursorPosition)
        {
            TextLineRenderer.Draw(GetCursorRenderParameters(cursorPosition),
                                  TransformModel.worldPosition,
                                  TransformModel.origin,
                                  TransformModel.worldTransform,
                                  TransformModel.worldColor,
                                  batcher.UseQuadBatcher());
        }

        #endregion

        #region Overrides of TouchableNode

        protected override void OnTouch(AbstractTouchEvent e)
        {
            base.OnTouch(e);
            UpEvent upEvent = e as UpEvent;
            if (upEvent != null)
            {

                // Only a release inside the node opens the keyboard, but the touch is accepted
                // either way below.
                if (IsInPoint(upEvent.UpTouch.Location))
                {
                    Game.Platform.InputManager.ShowSoftInput(this, new InputInitialData
                    {
                        Keyboard =
                        {
                            Text = EditedLine.Text,
                            CursorPosition = CalcCursorPosition(upEvent.UpTouch.Location)
                        }
                    });
                    // Restarting the blink cycle shows the cursor as soon as the keyboard opens.
                    ResetCursorTimer();
                }
            }

            e.Accept();
        }
        private void ResetCursorTimer()
        {
            _cursorTimer = 0;
        }
        /// <summary>
        /// Returns the glyph index before which the touch falls: left of a glyph's midpoint gives
        /// its index, right of it gives the next. Example: glyphs at 0-10 and 10-20, x 4 gives 0, x
        /// 7 gives 1, and x 25 gives 2.
        /// </summary>
        private int CalcCursorPosition(Point touchLocation)
        {
            TextLineGlyphPositioningParameters textPositioning = TextLineRenderer.GetGlyphPositions(TransformModel);

            Rectangle[] rect = textPositioning.GlyphRectangles;
            for (int i = 0; i < rect.Length; i++)
            {
                int left = rect[i].X;
                int right = rect[i].Right;
                if (touchLocation.X <= (left + right) / 2.0)
                {
                    return i;
                }
                else if (touchLocation.X < right)
                {
                    return i + 1;
                }
            }
            return rect.Length;
        }
        #endregion
        protected void OnKey(KeyEvent keyEvent)
        {
            // Only key releases are handled and accepted; presses pass through untouched.
            if (keyEvent.State == KeyState.Up)
            {
                switch (keyEvent.KeyCode)
                {
                case Keys.Back:
                case Keys.Enter:
                    {
                        Game.Platform.InputManager.HideSoftInput();
                        break;
                    }
                }
                keyEvent.Accept();
            }
        }
    }
}
