using System;

namespace Belsarex.indFace2x.Core
{
    /// <summary>
    /// Extension kod kütüphanesi
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Verilen string değişkeninden, belirtilen sayıda karaktere clipping yapar ve geri döner
        /// </summary>
        /// <param name="value">String değer</param>
        /// <param name="length">Dön etmesi istenen karakter sayısı</param>
        /// <returns></returns>
        public static string Right(this string value, int length)
        {
            // Returns the last length characters, so "12345".Right(2) gives "45" and a length of 0
            // gives an empty string. A length greater than value.Length, or a negative one, makes
            // Substring throw ArgumentOutOfRangeException.
            return value.Substring(value.Length - length);
        }
    }
}
