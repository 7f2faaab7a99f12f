/*
 * Builds FastSpring store links through two factory methods, since the constructor is private. The
 * one-step form points at the instant page and sends no action pair. The two-step form points at
 * the test store's product page and sends action=adds. Both append the product id to a fixed
 * address and send referrer, price, currency and an optional coupon, followed by the session pair
 * from the base class.
 */
using System.Collections.Specialized;

namespace Monetization.Payments
{
    public class FastSpringPayment : PaymentMethod
    {
        private readonly string _action;
        private readonly string _coupon;
        private readonly decimal _price;
        private readonly string _referrer;
        private readonly string _currencyCode;

        private FastSpringPayment(string pageAddress, string action, string coupon, decimal price, string referrer, string currencyCode)
            : base(pageAddress)
        {
            _action = action;
            _coupon = coupon;
            _price = price;
            _referrer = referrer;
            _currencyCode = currencyCode;
        }

        /// <summary>
        /// productId is appended to the path as is; only the query values pass through
        /// Uri.EscapeDataString.
        /// </summary>
        public static FastSpringPayment CreateOneStepPayment(string productId, string coupon, decimal price, string referrer, string currencyCode)
        {
            return new FastSpringPayment("https://sites.fastspring.com/dravoto/instant/" + productId, null, coupon, price, referrer, currencyCode);
        }

        /// <summary>
        /// Adds the product to the test store's cart first, so the buyer can choose how to pay.
        /// </summary>
        public static FastSpringPayment CreateTwoStepTestStorePayment(string productId, string coupon, decimal price, string referrer, string currencyCode)
        {
            return new FastSpringPayment("https://sites.fastspring.com/dravototest/product/" + productId, "adds", coupon, price, referrer, currencyCode);
        }

        /// <summary>
        /// Pair order is action if set, then referrer, price and currency, then coupon if set; the
        /// base class adds session after these. E.g. CreateTwoStepTestStorePayment("p", null,
        /// 9.95m, "r", "USD") yields
        /// "?action=adds&amp;referrer=r&amp;price=9.95&amp;currency=USD&amp;session=…".
        /// </summary>
        protected override void AddParameters(NameValueCollection parameters)
        {
            if (_action != null)
            {
                parameters.Add("action", _action);
            }

            parameters.Add("referrer", _referrer);
            parameters.Add("price", FormatAmount(_price));
            parameters.Add("currency", _currencyCode);
            // A null coupon leaves the pair out entirely.
            if (_coupon != null)
            {
                parameters.Add("coupon", _coupon);
            }
        }
    }
}
