/*
 * Platform game view contract: run, pause and resume control, per-frame update, render and swap
 * events, context ready and lost events, and display mode details.
 */
using System;
using Pulse.Events;

namespace Pulse.Platform;

public interface IGameView : IDisposable
{
	event Action ContextReady;

	event Action ContextLost;

	event Action<DisplayMode> DisplayModeChange;

	event Action UpdateFrame;

	event Action RenderFrame;

	event Action SwappingBuffers;

	void Run();

	void Pause();

	void Resume();

	bool KeepScreenOn { set; }

	bool Fullscreen { set; }

	ContextStatus Status { get; }

	float ViewRefreshRate { get; }

	uint RefreshRateDivider { get; }

	DisplayMode CurrentDisplayMode { get; }

	void SwapBuffers();
}
