/*
 * Supplies the page address that a payment method's link is built on.
 */
using System;

namespace Monetization.Payments.DefaultPaymentUriProviders
{
    public interface IUriProvider
    {
        Uri GetUri();
    }
}
