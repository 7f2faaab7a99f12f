/*
 * Supplies the cart's final-state data: the local server port, the two-letter language of the
 * configured culture and the app name. All three are fixed at construction, so Provide ignores its
 * payment argument and returns the same values each time.
 */
using System.Globalization;
using Common;
using Toggling;

namespace Monetization.Payments
{
    public class ShoppingCartFinalStateDataProvider : IShoppingCartFinalStateDataProvider
    {
        private readonly int? _localServerPort;
        private readonly string _language;
        private readonly string _appName;

        public ShoppingCartFinalStateDataProvider(int? localServerPort, ApplicationSettings applicationSettings)
        {
            _localServerPort = localServerPort;
            _language = CultureInfo.GetCultureInfo(applicationSettings.Culture).TwoLetterISOLanguageName;
            // Under the build toggle, a fixed name replaces the current application's name,
            // matching the additional-data provider.
            _appName = Configuration.IsEnabled<FoundlingBuildConfigToggle>() ? "Foundling" : applicationSettings.CurrentApplication.ToString();
        }

        public object Provide(IPaymentInfo paymentInfo)
        {
            return new
            {
                LocalServerPort = _localServerPort,
                Language = _language,
                AppName = _appName,
            };
        }
    }
}
