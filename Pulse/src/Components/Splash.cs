/*
 * Shows one texture fitted to the parallel projection area, drawn either inside a batch passed to
 * Draw or on its own through DrawImmediately.
 */
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Renderers;

namespace Pulse.Components;

public class Splash : GameComponent
{
    private readonly IContentManager _contentManager;
    private readonly string _splashName;
    public readonly TextureRenderer TextureRenderer;
    public Vector2D Position;
    public string SplashName;

    public Splash(Game game, IContentManager contentManager, string splashName) : base(game)
    {
        _splashName = splashName;
        _contentManager = contentManager;

        TextureRenderer = new TextureRenderer();
        TextureRenderer.StretchMode = StretchMode.Fit;

        // Position and renderer size come from the projection area at construction. Width and
        // height are truncated to int, so 1280.6 becomes 1280.
        var area = GraphicsDevice.ProjectionState.Description.ParallelProjection;

        Position.X = area.X;
        Position.Y = area.Y;

        TextureRenderer.Size.Width = (int)area.Width;
        TextureRenderer.Size.Height = (int)area.Height;
    }

    protected override void OnInitialize()
    {
        base.OnInitialize();

        // A null or empty name leaves the renderer without a texture.
        if (!string.IsNullOrEmpty(_splashName))
            TextureRenderer.Texture = _contentManager.Load<Texture2D>(_splashName);
    }

    public void DrawImmediately()
    {
        // Begins and ends its own batch on RenderSupport.Batcher, then swaps the view's buffers,
        // so the frame is presented without going through Draw.
        RenderSupport.Batcher.Begin();
        TextureRenderer.Draw(
            Position,
            Vector2D.Zero,
            Matrix2D.Identity,
            Color.White,
            RenderSupport.Batcher.UseQuadBatcher()
            );
        RenderSupport.Batcher.End();

        Game.GameView.SwapBuffers();
    }

    public override void Draw(GameTime time, Batcher batcher)
    {
        batcher.PushStates();
        TextureRenderer.Draw(Position, Vector2D.Zero, Matrix2D.Identity, Color.White, batcher.UseQuadBatcher());
        batcher.PopStates();
    }
}
