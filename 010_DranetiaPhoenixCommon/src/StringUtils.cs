using System;
using System.Linq;

namespace Dranetia.Phoenix.Common
{
    public static class StringUtils
    {
        private const string Letters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private static readonly Random Random = new Random();

        /// <summary>
        /// A string of the given length made of random ASCII letters (usable as a XAML name).
        /// </summary>
        public static string RandomAlphaString(int length)
        {
            lock (Random)
            {
                return new string(Enumerable.Range(0, length).Select(_ => Letters[Random.Next(Letters.Length)]).ToArray());
            }
        }
    }
}
