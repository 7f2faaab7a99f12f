/*
 * Extends the contextual-commerce link with one more pair, data, which holds the additional object
 * serialized to JSON by Newtonsoft.Json.
 */
using System.Collections.Specialized;
using Monetization.Payments.DefaultPaymentUriProviders;
using Newtonsoft.Json;

namespace Monetization.Payments
{
    /// <summary>
    /// A contextual-commerce payment that also carries the cart page's data as JSON.
    /// </summary>
    public class ShoppingCartPayment : DirectContextualCommercePayment
    {
        private readonly object _additionalData;

        public ShoppingCartPayment(IWebPaymentAnalyticsSender webPaymentAnalyticsSender, decimal price,
            IUriProvider uriProvider, string productId, string country, decimal discountAmount, object additionalData)
            : base(webPaymentAnalyticsSender, price, uriProvider, productId, country, discountAmount)
        {
            _additionalData = additionalData;
        }

        protected override void AddParameters(NameValueCollection parameters)
        {
            // The base pairs are added first, so data follows discount and comes before session.
            // Like every value, the JSON is percent-escaped, and a null object serializes to
            // "null".
            base.AddParameters(parameters);
            parameters.Add("data", JsonConvert.SerializeObject(_additionalData));
        }
    }
}
