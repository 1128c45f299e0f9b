/*
 * Exposes CultureInfo.InvariantCulture through Culture, assigned once in the static constructor.
 */
using UnityEngine;
using System.Globalization;

namespace Core.Utility
{
    public static class Parsing
    {
        static Parsing()
        {
            Culture = CultureInfo.InvariantCulture;
        }

        public static CultureInfo Culture { get; private set; }
    }
}
