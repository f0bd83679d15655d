/*
 * Root platform contract bundling graphics, view, audio, input, sensors, threading and file system
 * services; GetMediaProvider returns an untyped object looked up by Type, which the caller must
 * cast.
 */
using System;
using Pulse.Audio;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Media;
using Pulse.Sensors;
using Pulse.Storage;

namespace Pulse.Platform;

public interface IPlatform : IDisposable
{
	bool IsDisposed { get; }

	IGraphicsDevice GraphicsDevice { get; }

	IGameView GameView { get; }

	ISafeAreaInfo SafeAreaInfo { get; }

	AudioDevice AudioDevice { get; }

	TouchPanel TouchPanel { get; }

	IInputManager InputManager { get; }

	IThreadEnvironment GameThreadEnvironment { get; }

	IFileSystem FileSystem { get; }

	DeviceMotion DeviceMotion { get; }

	object GetMediaProvider(Type type);
}
