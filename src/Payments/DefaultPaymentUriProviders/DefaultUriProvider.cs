/*
 * Returns the one Uri it was constructed with, unchanged, on every GetUri call; the Uri is never
 * checked for null.
 */
using System;

namespace Monetization.Payments.DefaultPaymentUriProviders
{
    public class DefaultUriProvider : IUriProvider
    {
        private readonly Uri _uri;

        public DefaultUriProvider(Uri uri)
        {
            _uri = uri;
        }

        public Uri GetUri()
        {
            return _uri;
        }
    }
}
