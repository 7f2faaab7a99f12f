/*
 * Creates a PaddlePayment for an offer and returns its link. A default checkout URI is chosen per
 * call from the reported environment and wrapped in a DefaultUriProvider, and the product is
 * mapped to its canonical id. For three audio-converter subscription products, an
 * IAdvancedSubscription with first- and next-period prices is built from the prices provider. The
 * session Guid is attached before the link is generated.
 */
using System;
using System.Net.Http;
using Analytics;
using Common.Tools;
using Monetization.Payments.DefaultPaymentUriProviders;
using Monetization.Payments.PriceProvidersInterfaces;

namespace Monetization.Payments
{
    public class PaddleLinkGenerator : ILinkGenerator
    {
        private readonly string _country;
        private readonly IWebPaymentAnalyticsSender _webPaymentAnalyticsSender;
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IAnalytics _analytics;
        private readonly HttpClient _httpClient;
        private readonly ISubscriptionPricesProvider _pricesProvider;

        /// <summary>
        /// These are the fallback checkout addresses: the production one is used only when the
        /// environment provider reports Production, and the staging one for every other
        /// environment.
        /// </summary>
        private readonly string _defaultProductionUriString = "https://pay.paddle.com/checkout/599767?quantity_variable=0";
        private readonly string _defaultStagingUriString = "https://sandbox-pay.paddle.com/checkout/1677?quantity_variable=0";

        public PaddleLinkGenerator(string country, IWebPaymentAnalyticsSender webPaymentAnalyticsSender,
            IEnvironmentProvider environmentProvider, IAnalytics analytics, HttpClient httpClient, ISubscriptionPricesProvider pricesProvider)
        {
            _country = country;
            _webPaymentAnalyticsSender = webPaymentAnalyticsSender;
            _environmentProvider = environmentProvider;
            _analytics = analytics;
            _httpClient = httpClient;
            _pricesProvider = pricesProvider;
        }

        public string GenerateLinkFor(IPaymentInfo paymentInfo)
        {
            // The environment is read on each call rather than in the constructor, so a change in
            // the reported environment takes effect on the next link.
            var defaultUri = new Uri(_environmentProvider.GetEnvironment() == ApplicationEnvironment.Production ? _defaultProductionUriString : _defaultStagingUriString);
            var defaultUriProvider = new DefaultUriProvider(defaultUri);

            // This is null for products without a subscription price plan, and PaddlePayment
            // receives that null as it is.
            var advancedSubscription = GetAdvancedSubscription(paymentInfo);
            var paymentMethod = new PaddlePayment(
                _webPaymentAnalyticsSender, _environmentProvider,
                OfferNameToCanonicalProductIdMapping.GetCanonicalProductId(paymentInfo.Offer.Product), _country, defaultUriProvider,
                _analytics, _httpClient, advancedSubscription);

            paymentMethod.SetPaymentSessionGuid(paymentInfo.PaymentSessionId);

            return paymentMethod.GenerateLink();
        }

        private IAdvancedSubscription GetAdvancedSubscription(IPaymentInfo paymentInfo)
        {
            // The short and long trial products charge their initial price first and the regular
            // price afterwards: with an initial price of 1 and a regular price of 9.99, the first
            // period costs 1 and each later one 9.99. Any other product returns null.
            switch (paymentInfo.Offer.Product)
            {
                case Products.FMAudioConverterWinShortPeriodSubscriptionWithTrialPeriod:
                    return new PaddleAdvancedSubscription{ FirstPeriodPrice = _pricesProvider.GetInitialShortPeriodPrice(), NextPeriodPrice = _pricesProvider.GetShortPeriodPrice() };
                case Products.FMAudioConverterWinLongPeriodSubscriptionWithTrialPeriod:
                    return new PaddleAdvancedSubscription{ FirstPeriodPrice = _pricesProvider.GetInitialLongPeriodPrice(), NextPeriodPrice = _pricesProvider.GetLongPeriodPrice() };
                case Products.FMAudioConverterWinUnlimitedPeriodSubscription:
                    // The unlimited product charges the unlimited-period price once, with a
                    // next-period price of 0.
                    return new PaddleAdvancedSubscription{ FirstPeriodPrice = _pricesProvider.GetUnlimitedPeriodPrice(), NextPeriodPrice = 0 };
            }

            return null;
        }
    }
}
