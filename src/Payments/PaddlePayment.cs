/*
 * Builds a payment link on the address an IUriProvider supplies, with product and country pairs.
 * When an advanced subscription is given, it also adds that subscription's first and next period
 * prices. The Uri is read once, at construction.
 */
using System.Collections.Specialized;
using System.Net.Http;
using Analytics;
using Common.Tools;
using Monetization.Payments.DefaultPaymentUriProviders;

namespace Monetization.Payments
{
    public class PaddlePayment : PaymentMethod
    {
        private readonly string _productId;
        private readonly string _country;
        private readonly IAdvancedSubscription _advancedSubscription;

        public PaddlePayment(IWebPaymentAnalyticsSender webPaymentAnalyticsSender, IEnvironmentProvider environmentProvider,
            string productId, string country, IUriProvider uriProvider, IAnalytics analytics, HttpClient httpClient,
            IAdvancedSubscription advancedSubscription)
            : base(uriProvider.GetUri().AbsoluteUri)
        {
            _productId = productId;
            _country = country;
            _advancedSubscription = advancedSubscription;
        }

        /// <summary>
        /// With a subscription of 1 and 9.95 the query reads
        /// "product=…&amp;country=…&amp;first_period_price=1.00&amp;next_period_price=9.95&amp;session=…".
        /// With a null subscription, both price pairs are left out.
        /// </summary>
        protected override void AddParameters(NameValueCollection parameters)
        {
            parameters.Add("product", _productId);
            parameters.Add("country", _country);
            if (_advancedSubscription != null)
            {
                parameters.Add("first_period_price", FormatAmount(_advancedSubscription.FirstPeriodPrice));
                parameters.Add("next_period_price", FormatAmount(_advancedSubscription.NextPeriodPrice));
            }
        }
    }
}
