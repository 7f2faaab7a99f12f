/*
 * Turns a payment request for one of two audio-converter pack products into a checkout link. It
 * builds a one-step FastSpringPayment from the offer's price, session id text and currency code,
 * attaches the session Guid, and returns the generated link.
 */
using System;
using Common.Tools;

namespace Monetization.Payments
{
    public class FacFastSpringLinkGenerator : ILinkGenerator
    {
        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            var paymentMethod = FastSpringPayment.CreateOneStepPayment(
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
            // Only the two pack products map to fixed ids. Unknown throws
            // InvalidOperationException, and any other enum value falls out of the switch into
            // ArgumentOutOfRangeException.
            switch (product)
            {
                case Products.FMAudioConverterWinInfinitePackUnlimited:
                    return "dravotoaudioconverterinfinitepackunlimited";
                case Products.FMAudioConverterWinInfinitePack1Year:
                    return "dravotoaudioconverterinfinitepack1year";
                case Products.Unknown:
                    throw new InvalidOperationException("Unknown product");
            }

            throw new ArgumentOutOfRangeException();
        }
    }
}
