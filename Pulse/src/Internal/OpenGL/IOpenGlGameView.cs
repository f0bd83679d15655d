/*
 * OpenGL game view that also exposes its framebuffer target view.
 */
using System;
using Pulse.Platform;

namespace Pulse.Internal.OpenGL;

internal interface IOpenGlGameView : IGameView, IDisposable
{
	OpenGlAbstractTargetView FrameBufferView { get; }
}
