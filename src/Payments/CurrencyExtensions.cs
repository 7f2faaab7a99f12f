namespace Monetization.Payments
{
    public static class CurrencyExtensions
    {
        /// <summary>
        /// The ISO code, which is the member's name: "USD" or "EUR".
        /// </summary>
        public static string ToCurrencyCode(this Currency currency)
        {
            return currency.ToString();
        }

        public static string ToCurrencySign(this Currency currency)
        {
            return currency == Currency.EUR ? "€" : "$";
        }
    }
}
