/*
 * Declares a disposable content loader that handles path strings and opens named streams. It loads
 * objects by type or resource info, with an optional caller-supplied stream, and offers bulk
 * unloading and a readiness flag.
 */
using System;
using System.IO;

namespace Pulse.Content;

public interface IContentManager : IDisposable
{
    string GetDirectoryName(string path);

    string GetFileName(string path);

    string CombinePath(string path1, string path2);

    Stream OpenStream(string name);

    T Load<T>(string name, Stream stream = null) where T : class;

    object Load(Type type, string name, Stream stream = null);

    T Load<T>(ResourceInfo resourceInfo, Stream stream = null) where T : class;

    object Load(ResourceInfo resourceInfo, Stream stream = null);

    void UnLoad();

    bool IsReady { get; }
}
