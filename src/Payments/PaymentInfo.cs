/*
 * Immutable pairing of an offer and a session Guid, each stored as given with no null check.
 */
using System;

namespace Monetization.Payments
{
    public class PaymentInfo : IPaymentInfo
    {
        public PaymentInfo(IOffer offer, Guid paymentSessionId)
        {
            Offer = offer;
            PaymentSessionId = paymentSessionId;
        }

        public IOffer Offer { get; }

        public Guid PaymentSessionId { get; }
    }
}
