/*
 * Small arithmetic helpers over arrays.
 */
using System.Linq;

namespace Dorteza.Misc
{
    public static class ArithmeticKit
    {
        /// <summary>
        /// The values present in both arrays, once each, in the order of the first array.
        /// </summary>
        public static int[] IntArrayIntersection(int[] id1, int[] id2)
        {
            return id1.Intersect(id2).ToArray();
        }
    }
}
