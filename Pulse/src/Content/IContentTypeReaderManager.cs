/*
 * Returns a content type reader, looked up by Type or generic argument.
 */
using System;

namespace Pulse.Content;

public interface IContentTypeReaderManager
{
    IContentTypeReader GetReader(Type t);

    IContentTypeReader<T> GetReader<T>();
}
