/*
 * Declares readers that build an object from a content reader, given an instance argument.
 */
namespace Pulse.Content;

public interface IContentTypeReader
{
    object ReadObject(ContentReader reader, object instance);
}

public interface IContentTypeReader<out T> : IContentTypeReader
{
    T ReadType(ContentReader reader, object instance);
}
