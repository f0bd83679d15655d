/*
 * Abstract game component that draws one texture, stretched to fill a given rectangle, at that
 * rectangle's top-left corner. It can draw inside the normal frame through Draw, or on its own
 * through DrawImmediately, which clears the screen and presents the frame itself. Both paths go
 * through DrawInternal, which subclasses may override.
 */
using Pulse;
using Pulse.Content;
using Pulse.Graphics.Batching;
using Pulse.Renderers;
using Pulse.Components;

namespace Solrivex.Common
{
    public abstract class GameSplash : GameComponent
    {
        public readonly TextureRenderer TextureRenderer;
        protected readonly string SplashName;
        protected Vector2D Position;
        protected Size Size;
        
        protected GameSplash(Game game, string splashName, RectangleF coordSystem) : base(game)
        {
            SplashName = splashName;
            TextureRenderer = new TextureRenderer { StretchMode = StretchMode.Fill };

            Position = new Vector2D(coordSystem.X, coordSystem.Y);
            // Width and height are truncated to int, so a width of 1280.6 becomes 1280.
            TextureRenderer.Size = new Size((int)coordSystem.Width, (int)coordSystem.Height);
        }

        public void DrawImmediately()
        {
            RenderSupport.Batcher.Begin();
            // Colour, depth and stencil are all cleared to black, since this frame is drawn
            // outside the normal frame.
            Game.GraphicsDevice.Clear(Pulse.Graphics.ClearPlane.Color | Pulse.Graphics.ClearPlane.Depth | Pulse.Graphics.ClearPlane.Stencil, Color.Black, 0f, 0);

            DrawInternal(RenderSupport.Batcher);

            RenderSupport.Batcher.End();
            Game.GameView.SwapBuffers();
        }


        public override void Draw(GameTime time, Batcher batcher)
        {
            // States are saved and restored so the splash leaves the caller's batcher as it found
            // it.
            batcher.PushStates();
            DrawInternal(batcher);
            batcher.PopStates();
        }

        protected virtual void DrawInternal(Batcher batcher)
        {
            var quadBatcher = batcher.UseQuadBatcher();
            quadBatcher.PrepareBatch(TextureRenderer.Texture, 1);
            TextureRenderer.Draw(Position, Vector2D.Zero, Matrix2D.Identity, Color.White, quadBatcher);
        }
    }
}
