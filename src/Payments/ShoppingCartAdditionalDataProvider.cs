/*
 * Assembles an anonymous data object for the shopping cart from values fixed at construction
 * (local server port, two-letter UI language, targeted version, app name) and per-offer values,
 * chiefly localized strings. A one-year mega-pack offer under the build toggle and split test gets
 * the trial feature list with the all-features texts. Paid and subscription offers get the full
 * feature list. One-week trials get trial texts whose finish-charge sentence has its price and
 * date placeholders filled in. Feature lists also vary by build toggle and offerwall tunnel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Common;
using Monetization.Services.TextProviders.InApp;
using Monetization.Services.TextProviders.ShoppingCart;
using SplitTesting;
using SplitTesting.Tests;
using Toggling;

namespace Monetization.Payments
{
    public class ShoppingCartAdditionalDataProvider : IShoppingCartAdditionalDataProvider
    {
        private readonly int? _localServerPort;
        private readonly string _language;
        private readonly string _appVersion;
        private readonly string _appName;

        private readonly ShoppingCartTextProviderFactory _shoppingCartTextProviderFactory;
        private readonly IInAppPaymentTextProviderFactory _inAppPaymentTextProviderFactory;
        private readonly IOfferwallTunnelMap _offerwallTunnelMap;

        public ShoppingCartAdditionalDataProvider(int? localServerPort,
            ApplicationSettings applicationSettings,
            ShoppingCartTextProviderFactory shoppingCartTextProviderFactory, 
            IInAppPaymentTextProviderFactory inAppPaymentTextProviderFactory, 
            IOfferwallTunnelMap offerwallTunnelMap)
        {
            _localServerPort = localServerPort;
            // The culture name from settings is resolved once here. An unrecognized name makes
            // CultureInfo.GetCultureInfo throw CultureNotFoundException, so construction fails
            // rather than Provide.
            _language = CultureInfo.GetCultureInfo(applicationSettings.Culture).TwoLetterISOLanguageName;
            _appVersion = applicationSettings.TargetedVersion;
            // Under the build toggle, a fixed app name replaces the current application's name;
            // the final-state provider uses the same rule.
            _appName = Configuration.IsEnabled<FoundlingBuildConfigToggle>() ? "Foundling" : applicationSettings.CurrentApplication.ToString();
            _shoppingCartTextProviderFactory = shoppingCartTextProviderFactory;
            _offerwallTunnelMap = offerwallTunnelMap;
            _inAppPaymentTextProviderFactory = inAppPaymentTextProviderFactory;
        }

        public object Provide(IPaymentInfo paymentInfo)
        {
            // Only OfferType and Strings depend on the payment; every other property is the same
            // for all calls on this instance.
            return new
            {
                LocalServerPort = _localServerPort,
                Language = _language,
                AppVersion = _appVersion,
                AppName = _appName,
                OfferType = paymentInfo.Offer.Type.ToString(),
                Strings = GetLocalizationStrings(paymentInfo),
                LogoUrl = "https://static.vendor.example/mbl/images/mega_transparent.png"
            };
        }

        private object GetLocalizationStrings(IPaymentInfo paymentInfo)
        {
            var inAppTextProvider = _inAppPaymentTextProviderFactory.GetTextProvider(paymentInfo.Offer);

            var oneWeekProvider = _shoppingCartTextProviderFactory.OneWeekTrial;
            var allFeaturesProvider = _shoppingCartTextProviderFactory.AllFeatures;

            // This is checked before the switch so that the one-year product gets the all-features
            // section texts whatever its offer type.
            if (Configuration.IsEnabled<GTR_BuildConfigToggle>() && SplitTests.Get<UnlimInsteadOfTrialSplitTest>().AddedAndRolledWith(UnlimInsteadOfTrialSplitTest.Groups.Enabled)
                && paymentInfo.Offer.Product == Products.Video_Downloader_MegaPack_OneYear)
            {
                return new
                {
                    InAppTitle = inAppTextProvider.Title,
                    ProductFeatures = GetOneWeekProductFeatures(oneWeekProvider),

                    AllFeaturesSectionTitle = allFeaturesProvider.InAppCheckoutAllProductFeaturesTitle,
                    AllFeaturesDescription = allFeaturesProvider.InAppCheckoutSpecialOffer
                };
            }

            // Any offer type not listed below throws NotSupportedException.
            switch (paymentInfo.Offer.Type)
            {
                case OfferType.SixMonthSubscription:
                case OfferType.OneTime:
                case OfferType.OneMonthSubscription:
                case OfferType.OneYearSubscription:
                    return new
                    {
                        InAppTitle = inAppTextProvider.Title,
                        ProductFeatures = GetAllProductFeatures(allFeaturesProvider),

                        AllFeaturesSectionTitle = allFeaturesProvider.InAppCheckoutAllProductFeaturesTitle,
                        AllFeaturesDescription =  allFeaturesProvider.InAppCheckoutSpecialOffer
                    };
                // Trial texts add promo, cancellation and finish-charge sections, and only the
                // finish-charge text has its placeholders replaced.
                case OfferType.OneWeekTrial:
                    return new
                    {
                        InAppTitle = inAppTextProvider.Title,
                        ProductFeatures = GetOneWeekProductFeatures(oneWeekProvider),

                        PartialProductFeaturesSectionTitle = oneWeekProvider.InAppCheckoutPartialProductFeaturesTitle,
                        PartialProductFeaturesDescription = oneWeekProvider.InAppCheckoutSpecialOffer,
                        PromoSectionDescription = oneWeekProvider.InAppCheckoutPromoDescription,
                        CancelSectionDescription = oneWeekProvider.InAppCheckoutCancelTrialDescription,
                        FinishChargeSectionDescription = PatchTrialRenewInformation(oneWeekProvider.InAppCheckoutFinishChargeDescription, paymentInfo)
                    };
                default:
                    throw new NotSupportedException();
            }
        }

        private List<string> GetOneWeekProductFeatures(ShoppingCartOneWeekTrialTextProvider shoppingCartOneWeekTrialTextProvider)
        {
            // Under the build toggle, the generic list is used whatever the tunnel. Otherwise the
            // Dvd, Mp3 and ConvertUrl tunnels get their own lists and any other tunnel gets the
            // generic one.
            if (Configuration.IsEnabled<FoundlingBuildConfigToggle>())
            {
                return shoppingCartOneWeekTrialTextProvider.ProductFeatures;
            }

            return _offerwallTunnelMap.Tunnel == OfferwallTunnel.Dvd
                ? shoppingCartOneWeekTrialTextProvider.DvdProductFeatures
                : (_offerwallTunnelMap.Tunnel == OfferwallTunnel.Mp3
                    ? shoppingCartOneWeekTrialTextProvider.Mp3ProductFeatures
                    : (_offerwallTunnelMap.Tunnel == OfferwallTunnel.ConvertUrl
                        ? shoppingCartOneWeekTrialTextProvider.UrlProductFeatures
                        : shoppingCartOneWeekTrialTextProvider.ProductFeatures));
        }

        private List<string> GetAllProductFeatures(ShoppingCartAllFeaturesTextProvider shoppingCartAllFeaturesTextProvider)
        {
            // This uses the same selection as the one-week list, applied to the all-features
            // provider.
            if (Configuration.IsEnabled<FoundlingBuildConfigToggle>())
            {
                return shoppingCartAllFeaturesTextProvider.ProductFeatures;
            }

            return _offerwallTunnelMap.Tunnel == OfferwallTunnel.Dvd
                ? shoppingCartAllFeaturesTextProvider.DvdProductFeatures
                : (_offerwallTunnelMap.Tunnel == OfferwallTunnel.Mp3
                    ? shoppingCartAllFeaturesTextProvider.Mp3ProductFeatures
                    : (_offerwallTunnelMap.Tunnel == OfferwallTunnel.ConvertUrl
                        ? shoppingCartAllFeaturesTextProvider.UrlProductFeatures
                        : shoppingCartAllFeaturesTextProvider.ProductFeatures));
        }

        /// <summary>
        /// A null source stays null. %price% becomes the currency code, a space and the renewal
        /// price with two decimals in invariant culture; a renewal price of 4.5 appears as 4.50.
        /// %date% becomes the renewal date in the current UI culture's short date form.
        /// </summary>
        private string PatchTrialRenewInformation(string source, IPaymentInfo paymentInfo)
        {
            var subscriptionOffer = paymentInfo.Offer as SubscriptionOffer;
            return source?.Replace("%price%", $"{subscriptionOffer?.Currency.ToCurrencyCode()} {subscriptionOffer?.RenewalPrice.ToString("0.00", CultureInfo.InvariantCulture)}")
                .Replace("%date%", GetSubscriptionRenewDate(subscriptionOffer).ToString("d", CultureInfo.CurrentUICulture));
        }

        private DateTime GetSubscriptionRenewDate(SubscriptionOffer subscriptionOffer)
        {
            // Renewal is counted from the local current time: one year, one month, six months or
            // seven days ahead depending on the offer type, and the current time itself for any
            // other type. For a one-week trial shown on the 3rd, the date reads the 10th.
            switch (subscriptionOffer.Type)
            {
                case OfferType.OneYearSubscription:
                    return DateTime.Now.AddYears(1);
                case OfferType.OneMonthSubscription:
                    return DateTime.Now.AddMonths(1);
                case OfferType.SixMonthSubscription:
                    return DateTime.Now.AddMonths(6);
                case OfferType.OneWeekTrial:
                    return DateTime.Now.AddDays(7);
                default:
                    return DateTime.Now;
            }
        }
    }
}
