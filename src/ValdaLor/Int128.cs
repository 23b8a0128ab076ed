using System.Numerics;

namespace ValdaLor
{
    /// <summary>
    /// A 128-bit integer for .NET Framework 4.8, which has no System.Int128; held in a BigInteger.
    /// Only parsing, conversion from int, remainder and comparison.
    /// </summary>
    public struct Int128
    {
        private readonly BigInteger value;

        private Int128(BigInteger value)
        {
            this.value = value;
        }

        public static Int128 Parse(string s)
        {
            return new Int128(BigInteger.Parse(s));
        }

        public static implicit operator Int128(int value)
        {
            return new Int128(value);
        }

        public static Int128 operator %(Int128 left, Int128 right)
        {
            return new Int128(left.value % right.value);
        }

        public static bool operator ==(Int128 left, Int128 right)
        {
            return left.value == right.value;
        }

        public static bool operator !=(Int128 left, Int128 right)
        {
            return left.value != right.value;
        }

        public override bool Equals(object obj)
        {
            return obj is Int128 && ((Int128)obj).value == this.value;
        }

        public override int GetHashCode()
        {
            return this.value.GetHashCode();
        }
    }
}
