/*
 * Read-only properties by string key, with an optional wait for initialization; generic Get
 * returns T, and one overload takes a def value.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.GlobalProperties
{
    public interface IGlobalProperties
    {        
        Task WaitForInitializationIfNeeded();
        
        string this[string key] { get; }

        string Get(string key);
        T Get<T>(string key);
        T Get<T>(string key, T def);

        bool KeyExists(string key);
    }
}
