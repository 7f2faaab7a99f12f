using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace Monetization.Payments
{
    /// <summary>
    /// A payment page address plus a query of name=value pairs: the payment's own pairs, then the
    /// session.
    /// </summary>
    public abstract class PaymentMethod
    {
        private readonly string _pageAddress;
        private Guid _paymentSessionGuid;

        protected PaymentMethod(string pageAddress)
        {
            _pageAddress = pageAddress;
        }

        public void SetPaymentSessionGuid(Guid paymentSessionGuid)
        {
            _paymentSessionGuid = paymentSessionGuid;
        }

        public string GenerateLink()
        {
            var parameters = new NameValueCollection();
            AddParameters(parameters);
            parameters.Add("session", _paymentSessionGuid.ToString());

            // An address that already has a query keeps it, and the pairs follow it.
            var query = string.Join("&", parameters.AllKeys.Select(name => name + "=" + Uri.EscapeDataString(parameters[name])));
            return _pageAddress + (_pageAddress.Contains("?") ? "&" : "?") + query;
        }

        protected abstract void AddParameters(NameValueCollection parameters);

        /// <summary>
        /// Invariant with two decimals, e.g. "9.95".
        /// </summary>
        protected static string FormatAmount(decimal amount)
        {
            return amount.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }
}
