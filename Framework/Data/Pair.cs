/*
 * An immutable pair set only through the constructor; a default Pair holds the default of both
 * types.
 */
namespace Brarovo.Data
{
    public struct Pair<TFirst, TSecond>
    {
        public Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        public TFirst First { get; }

        public TSecond Second { get; }
    }
}
