/*
 * Builds checkout links like the one-step generator beside it, but through
 * FastSpringPayment.CreateTwoStepTestStorePayment and with its own product id strings for the same
 * two audio-converter packs. The offer's price, session id text and currency code go in, the
 * session Guid is attached, and the generated link is returned.
 */
using System;
using Common.Tools;

namespace Monetization.Payments
{
    public class FacFastspringWithPaypalLinkGenerator : ILinkGenerator
    {
        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            var paymentMethod = FastSpringPayment.CreateTwoStepTestStorePayment(
                GetProductId(paymentInfo.Offer.Product),
                null,
                paymentInfo.Offer.TotalPrice, paymentInfo.PaymentSessionId.ToString(),
                paymentInfo.Offer.Currency.ToCurrencyCode()
                );

            paymentMethod.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);

            return paymentMethod.GenerateLink();
        }

        private static string GetProductId(Products product)
        {
            // Unknown throws InvalidOperationException, and every other unlisted product reaches
            // ArgumentOutOfRangeException.
            switch (product)
            {
                case Products.FMAudioConverterWinInfinitePackUnlimited:
                    return "dravotoaudioconverterinfinitepackunlimitedppt";
                case Products.FMAudioConverterWinInfinitePack1Year:
                    return "dravotoaudioconverterinfinitepack1yearppt";
                case Products.Unknown:
                    throw new InvalidOperationException("Unknown product");
            }

            throw new ArgumentOutOfRangeException();
        }
    }
}
