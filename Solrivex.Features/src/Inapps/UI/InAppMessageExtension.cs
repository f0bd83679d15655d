using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Inapp.Dto;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.Features.Inapps.UI
{
    public static class InAppMessageExtension
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("InAppMessageExtension");

        private const string CustomParamPrefix = "custom_";
        private const string EditParamPrefix = "$edit_";
        private const string EditTextPrefix = "edit_";

        /// <summary>
        /// Returns values for fields that specified by inAppMessage.ActionParams
        /// </summary>
        /// <param name="message">In app message with action params</param>
        /// <param name="inAppView">In app view for which we want parse actions params</param>
        /// <returns>Dictionary with param name as key and param value as value</returns>
        public static Dictionary<string, string> ExtractEditableParamsFromView(this InAppMessageDTO message, Node inAppView)
        {

            var result = new Dictionary<string, string>();

            if (message.ActionParams != null)
            {
                // Only "custom_$edit_" keys name an editable field, for example
                // "custom_$edit_email" is read from the node "edit_email" and stored under
                // "email".
                foreach (var parameter in message.ActionParams.Where(par => par.Key.StartsWith(CustomParamPrefix)))
                {
                    var parName = parameter.Key.Substring(CustomParamPrefix.Length);

                    if (parName.StartsWith(EditParamPrefix))
                    {
                        var editNodeName = parName.Substring(EditParamPrefix.Length);
                        // When several nodes share the id, the first one is read.
                        var inputTextNode = inAppView.FindAllById<TextRendererEditNode>(EditTextPrefix + editNodeName).FirstOrDefault();

                        // A parameter whose node is not in the view is skipped rather than saved
                        // empty.
                        if (inputTextNode != null)
                        {
                            result[editNodeName] = inputTextNode.Text;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Combine all action parameters to one dictionary
        /// </summary>
        /// <param name="message">In app message with action params</param>
        /// <returns>Dictionary with param name as key and param value as value</returns>
        public static IDictionary<string, string> ExtractParameters(this InAppMessageDTO message)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            // A null parameter list gives an empty dictionary, not an error.
            if (message.ActionParams == null) return result;

            foreach (var parameter in message.ActionParams)
            {
                // A later duplicate key overwrites an earlier one.
                result[parameter.Key] = parameter.Value;
            }

            return result;
        }

        /// <summary>
        /// Returns parsed custom parameter <typeparam name="T"/>.
        /// If it doesn't exist or failed to parse returns default value.
        /// </summary>
        /// <param name="message">In app message with action params</param>
        /// <param name="parName">Name of parameter</param>
        /// <param name="def">Default value for returning</param>
        public static T TryGetParam<T>(this InAppMessageDTO message, string parName, T def)
        {
            // The full dictionary is rebuilt on every call.
            var param = message.ExtractParameters();

            if (!param.ContainsKey(parName)) return def;

            try
            {
                // Convert.ChangeType covers only IConvertible targets; any failure, such as "abc"
                // as int, is logged and gives def.
                return (T)Convert.ChangeType(param[parName], typeof(T));
            }
            catch (Exception e)
            {
                Log.Error($"Can't parse inapp {message.Id} parameter {parName} with value {param[parName]} as type {typeof(T)}", e);
                return def;
            }
        }
    }
}
