/*
 * Turns a string-keyed pair into one holding a Java string of Value.ToString(); a null reference
 * value throws.
 */
using System.Collections.Generic;

namespace SlotSimulator.Android
{
	internal static class TypeEx
	{
        public static KeyValuePair<string, Java.Lang.Object> AsJavaPair<T>(this KeyValuePair<string, T> self)
	    {
	        return new KeyValuePair<string, Java.Lang.Object>(self.Key, new Java.Lang.String(self.Value.ToString()));
	    }
	}
}
