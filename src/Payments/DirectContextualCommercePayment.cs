/*
 * Builds a payment link on the address an IUriProvider supplies, adding product, price, country
 * and discount pairs ahead of the session pair that PaymentMethod appends. The Uri is read once,
 * in the constructor, so a later change in what the provider returns doesn't reach an existing
 * payment.
 */
using System.Collections.Specialized;
using Monetization.Payments.DefaultPaymentUriProviders;

namespace Monetization.Payments
{
    public class DirectContextualCommercePayment : PaymentMethod
    {
        private readonly decimal _price;
        private readonly string _productId;
        private readonly string _country;
        private readonly decimal _discountAmount;

        public DirectContextualCommercePayment(IWebPaymentAnalyticsSender webPaymentAnalyticsSender, decimal price,
            IUriProvider uriProvider, string productId, string country, decimal discountAmount)
            : base(uriProvider.GetUri().AbsoluteUri)
        {
            _price = price;
            _productId = productId;
            _country = country;
            _discountAmount = discountAmount;
        }

        /// <summary>
        /// Both amounts go through FormatAmount, so a zero discount reads "0.00".
        /// ShoppingCartPayment calls this method first and then appends its own pair.
        /// </summary>
        protected override void AddParameters(NameValueCollection parameters)
        {
            parameters.Add("product", _productId);
            parameters.Add("price", FormatAmount(_price));
            parameters.Add("country", _country);
            parameters.Add("discount", FormatAmount(_discountAmount));
        }
    }
}
