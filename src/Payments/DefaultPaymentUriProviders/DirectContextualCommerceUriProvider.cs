using System;
using Common.Tools;

namespace Monetization.Payments.DefaultPaymentUriProviders
{
    /// <summary>
    /// The live store in Production, the test store in every other environment. The environment
    /// is asked on each call.
    /// </summary>
    public class DirectContextualCommerceUriProvider : IUriProvider
    {
        private readonly IEnvironmentProvider _environmentProvider;

        public DirectContextualCommerceUriProvider(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        public Uri GetUri()
        {
            return new Uri(_environmentProvider.GetEnvironment() == ApplicationEnvironment.Production
                ? "https://dravoto.onfastspring.com/"
                : "https://dravoto.test.onfastspring.com/");
        }
    }
}
