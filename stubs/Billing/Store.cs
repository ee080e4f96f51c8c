// Stand-in for the store's billing service: it answers that nothing was bought; only a test's own call marks a product bought.
using System.Collections.Generic;

namespace Billing
{
    public static class Store
    {
        private static readonly HashSet<string> bought = new HashSet<string>();

        public static bool IsBought(string productId)
        {
            return bought.Contains(productId);
        }

        // For tests only: neither the game nor the start calls it.
        public static void MarkBoughtForTest(string productId)
        {
            bought.Add(productId);
        }
    }
}
