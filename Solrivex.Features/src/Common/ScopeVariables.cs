/*
 * A name-to-value bag. GetVar(name) throws KeyNotFoundException for an unknown name, while the
 * generic overload returns the given default. A stored value of another type makes the cast throw,
 * and SetVar overwrites any earlier value.
 */
using System.Collections.Generic;

namespace Solrivex.Features.Common
{
    public class ScopeVariables
    {
        public bool VarDefined(string varName)
        {
            return _scopeVars.ContainsKey(varName);
        }

        public object GetVar(string varName)
        {
            return _scopeVars[varName];
        }

        public T GetVar<T>(string varName, T def)
        {
            if (!VarDefined(varName)) return def;

            return (T)_scopeVars[varName];
        }

        public void SetVar(string varName, object val)
        {
            _scopeVars[varName] = val;
        }

        private readonly Dictionary<string, object> _scopeVars = new Dictionary<string, object>();
    }
}
