using System;

namespace FantasyFootball
{
    /// <summary>
    /// Shared helpers: random draws, clamping and typed arrays.
    /// </summary>
    public static partial class ArrayFactory
    {
        private static readonly Random random = new Random();

        /// <summary>A whole number from min to max, both included; max below min gives min.</summary>
        public static int RandomInt(int min, int max)
        {
            if (max <= min)
                return min;
            return random.Next(min, max + 1);
        }

        public static int GetRandom(int min, int max) => RandomInt(min, max);
        public static int randomSelection(int min, int max) => RandomInt(min, max);
        public static int kpa(int min, int max) => RandomInt(min, max);
        public static int RandomRange(int min, int max) => RandomInt(min, max);
        public static int RandomBetween(int min, int max) => RandomInt(min, max);

        /// <summary>A number from min to max.</summary>
        public static double RandomDouble(double min, double max)
        {
            return min + random.NextDouble() * (max - min);
        }

        public static int Clamp(int value, int min, int max)
        {
            return Math.Max(min, Math.Min(max, value));
        }

        public static int EnforceMinMaxValue(int value, int min, int max) => Clamp(value, min, max);
        public static int kno(int value, int min, int max) => Clamp(value, min, max);

        public static bool ApproximatelyEqual(float a, float b)
        {
            return Math.Abs(a - b) < 0.01f;
        }

        public static bool IsEqual(float a, float b) => ApproximatelyEqual(a, b);

        /// <summary>An array of n elements whose runtime element type is type.</summary>
        public static Array CreateArray(int n, Type type, params object[] args)
        {
            return Array.CreateInstance(type, n);
        }

        public static Array GetObjectsArray(int n, Type type, params object[] args) => CreateArray(n, type);
        public static Array kpf(int n, Type type, params object[] args) => CreateArray(n, type);

        /// <summary>The positions computer-run teams bid for, one after another.</summary>
        public static readonly Enums.Position[] BiddingPositions =
        {
            Enums.Position.QB, Enums.Position.RB, Enums.Position.FB, Enums.Position.WR, Enums.Position.TE, Enums.Position.T,
            Enums.Position.G, Enums.Position.C, Enums.Position.DE, Enums.Position.DT, Enums.Position.LB, Enums.Position.CB,
            Enums.Position.FS, Enums.Position.SS, Enums.Position.K, Enums.Position.P
        };
    }
}
