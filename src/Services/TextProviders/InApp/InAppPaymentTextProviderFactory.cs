/*
 * Returns a new InAppPaymentTextProvider on every call, so each title is fixed from the offer
 * passed at that moment.
 */
using Monetization.Payments;

namespace Monetization.Services.TextProviders.InApp
{
    public class InAppPaymentTextProviderFactory : IInAppPaymentTextProviderFactory
    {
        public IInAppPaymentTextProvider GetTextProvider(IOffer offer)
        {
            return new InAppPaymentTextProvider(offer);
        }
    }
}
