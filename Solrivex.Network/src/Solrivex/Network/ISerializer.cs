/*
 * Serializes DTOs to strings and deserializes them from streams or strings, by generic type or by
 * runtime Type.
 */
using System;
using System.IO;

namespace Solrivex.Network
{
    public interface ISerializer
    {
        T Deserialize<T>(Stream stream);
        T Deserialize<T>(string strData);
        object Deserialize(Type type, string strData);
        string Serialize(object dto);
    }
}
