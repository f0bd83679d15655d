/*
 * Shuffles an array in place with a Fisher–Yates pass, swapping each position from the end
 * downward with a random index at or before it. It returns the same array for chaining.
 */
using System;

namespace Solrivex.Machines.Extentions
{
    public static class ArrayExtentions
    {
        public static T[] ShuffleArray<T>(this T[] array)
        {
			int length = array.Length;
			if (length > 0) {
                Random rng = new();
                while (length-- > 1) {
                    int randomIndex = (int)Math.Floor(rng.NextDouble() * (length + 1));
                    T value = array[randomIndex];
                    array[randomIndex] = array[length];
                    array[length] = value;
                }
            }
            return array;
        }
    }
}
