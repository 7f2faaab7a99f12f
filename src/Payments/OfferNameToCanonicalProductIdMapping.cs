using System;

namespace Monetization.Payments
{
    public static class OfferNameToCanonicalProductIdMapping
    {
        /// <summary>
        /// The member's name in lower case with '-' for '_', e.g. FVD_Premium_Pack_Subscription_1_month
        /// gives "fvd-premium-pack-subscription-1-month".
        /// </summary>
        public static string GetCanonicalProductId(Products product)
        {
            if (product == Products.Unknown)
            {
                throw new InvalidOperationException("Unknown product");
            }

            return product.ToString().ToLowerInvariant().Replace('_', '-');
        }
    }
}
