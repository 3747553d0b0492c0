using System;

namespace Monetization.Payments
{
    public static class OfferNameToCanonicalProductIdMapping
    {
        /// <summary>
        /// The store's product id is the product's name in lower case; None has no id.
        /// </summary>
        public static string GetCanonicalProductId(Products product)
        {
            if (product == Products.None)
                throw new InvalidOperationException("Unknown product");
            return product.ToString().ToLowerInvariant();
        }
    }
}
