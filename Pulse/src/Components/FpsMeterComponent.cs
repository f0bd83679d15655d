/*
 * Draws a text line with the rendering API name, the draw-call count minus ServiceBatchesCount,
 * the average FPS over FrameSampleCount frames, the game's update and render times, the vertex
 * count and CustomMessage. OnInitialize loads the font and starts a stopwatch, but only when
 * FontName is set. Each Draw adds the time since the previous Draw and refreshes the text once per
 * sample window.
 */
using Pulse.Text;

namespace Pulse.Components
{
	public class FpsMeterComponent : GameComponent
	{
		private readonly Content.IContentManager _contentManager;
		private readonly GlyphMapRenderContext _context;
		private readonly Renderers.TextRenderer _textRenderer;
		private readonly System.Diagnostics.Stopwatch _stopWatch;
		private readonly string _api;
		private Graphics.States.BlendState _blendState;

		/// <summary>
		/// Milliseconds accumulated across the frames of the current sample window.
		/// </summary>
		private double _span;
		private string _fpsString;
		private int _frameCounter = 0;

		public Vector2D Position;
		public Vector2D Origin;
		public Matrix2D Transform;
		public Color Color;

		public string FontName;
		public int FrameSampleCount;
		public int ServiceBatchesCount;
		public string CustomMessage;

		public FpsMeterComponent(Game game, Content.IContentManager contentManager, string fontName) : base(game)
		{
			FontName = fontName;
			_contentManager = contentManager;
			_context = new GlyphMapRenderContext();
			_textRenderer = new Renderers.TextRenderer();
			_stopWatch = new System.Diagnostics.Stopwatch();
			FrameSampleCount = 10;
			Color = Color.White;
			Transform = Matrix2D.Identity;

			var deviceInfo = game.GraphicsDevice.Info;
			_api = deviceInfo.RenderingApi.ToString();
		}

		protected override void OnInitialize()
		{
			if (!string.IsNullOrEmpty(FontName))
			{
				_context.GlyphMap = _contentManager.Load<AbstractGlyphMap>(FontName, null);
				_blendState = RenderSupport.BlendStatesManager.AlphaBlend;
				_stopWatch.Start();
			}
		}

		protected override void OnDeinitialize()
		{
			_context.GlyphMap = null;
			_stopWatch.Stop();
		}

		public override void Draw(GameTime time, Graphics.Batching.Batcher batcher)
		{
			// Adds the milliseconds since the previous Draw and restarts timing for the next one.
			_span += _stopWatch.Elapsed.TotalMilliseconds;
			_stopWatch.Restart();

			if (++_frameCounter >= FrameSampleCount)
			{
				// Average frame time turned into frames per second: 10 frames totalling 200 ms
				// give 20 ms, so 1000 / 20 = 50 FPS. A zero span leaves the value at 1000.
				var dtime = _span / _frameCounter;
				var fps = 1000.0;

				if (dtime != 0.0)
					fps /= dtime;

				_fpsString = string.Format("{0} Batches: {1} FPS: {2:N1} UpdateTime: {3:N1} RenderTime: {4:N1} VerticesCount {5} Message: {6}",
					_api, GraphicsDevice.Info.FrameDrawCallsCount - ServiceBatchesCount, fps, Game.UpdateTime.TotalMilliseconds, Game.RenderTime.TotalMilliseconds, GraphicsDevice.Info.FrameVerticesCount, CustomMessage);
				_frameCounter = 0;
				_span = 0f;
			}

			// Alpha blending is pushed only around this text draw and popped afterwards, so other
			// drawing keeps its own states.
			batcher.PushStates(_blendState, null, null, null, null, null);
			_textRenderer.Draw(_context.GetRenderParameters(_fpsString), Position, Origin, Transform, Color, batcher.UseQuadBatcher());
			batcher.PopStates();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
				_context.Dispose();
		}
	}
}
