/*
 * Builds the library's objects by hand and prints what they produce. The Program instance itself
 * supplies every price, currency, environment, detector, tunnel and analytics interface the
 * library asks for. Main first wires the shopping-cart text factory from two feature list
 * selectors, each over five feature providers. It then builds the cart data provider and a cart
 * link generator on a fixed checkout address. Finally it prints a line and a cart link for each
 * pack offer, one link each from PaddleLinkGenerator and FacFastSpringLinkGenerator, and the texts
 * of two windows. Every payment gets a fresh random session Guid, so links differ between runs.
 */
using System;
using System.Net.Http;
using Analytics;
using Common;
using Common.Services;
using Common.Tools;
using Monetization.Payments;
using Monetization.Payments.DefaultPaymentUriProviders;
using Monetization.Payments.PriceProvidersInterfaces;
using Monetization.Services.TextProviders.InApp;
using Monetization.Services.TextProviders.PackForms;
using Monetization.Services.TextProviders.PackInstalled;
using Monetization.Services.TextProviders.ShoppingCart;
using Monetization.Services.TextProviders.ShoppingCart.FeatureListSelectors;
using Monetization.Services.TextProviders.ShoppingCart.FeatureProviders;

namespace Example
{
    /// <summary>
    /// Drives the library as an application would: its own prices and environment handed in, the
    /// library's classes joined, the offers, links and texts printed.
    /// </summary>
    public class Program : ISubscriptionPricesProvider, ICrossedOutSubscriptionPricesProvider, IOfferCurrencyProvider,
        IEnvironmentProvider, IFileCountSurveyDetector, IOfferwallTunnelMap, IAnalytics, IWebPaymentAnalyticsSender
    {
        /// <summary>
        /// Fixed answers for ISubscriptionPricesProvider: each call returns the same constant, so
        /// the printed offers change only if this code or the library does.
        /// </summary>
        public decimal GetShortPeriodPrice() { return 9.95m; }
        public decimal GetLongPeriodPrice() { return 49.95m; }
        public decimal GetUnlimitedPeriodPrice() { return 99.95m; }
        public decimal GetInitialShortPeriodPrice() { return 1m; }
        public decimal GetInitialLongPeriodPrice() { return 19.95m; }
        public decimal GetOneYearExperimentalPrice() { return 39.95m; }
        /// <summary>
        /// Fixed answers for ICrossedOutSubscriptionPricesProvider, one constant per method.
        /// </summary>
        public decimal GetCrossedOutUnlimitedPeriodPrice() { return 199.95m; }
        public decimal GetCrossedOutShortPeriodPrice() { return 14.95m; }
        public decimal GetCrossedOutLongPeriodPrice() { return 29.95m; }
        public decimal GetOneYearCrossedOutExperimentalPrice() { return 79.95m; }
        /// <summary>
        /// Offers built from this object are in USD.
        /// </summary>
        public Currency GetCurrency() { return Currency.USD; }
        /// <summary>
        /// Staging rather than Production, so any DirectContextualCommerceUriProvider given this
        /// object would return the test store address.
        /// </summary>
        public ApplicationEnvironment GetEnvironment() { return ApplicationEnvironment.Staging; }
        /// <summary>
        /// Answers IFileCountSurveyDetector with no multiple-files survey.
        /// </summary>
        public bool IsMultipleFilesSurveyDetect() { return false; }
        /// <summary>
        /// Reports no offerwall tunnel.
        /// </summary>
        public OfferwallTunnel Tunnel { get { return OfferwallTunnel.None; } }

        public static void Main()
        {
            var app = new Program();
            // A plain settings object; culture, version and current application are the only
            // values it holds.
            var settings = new ApplicationSettings { Culture = "en-US", TargetedVersion = "1.0", CurrentApplication = DravotoApplication.VideoDownloader };
            // Each selector takes the app first, then five feature providers in the same order:
            // Foundling, NoAudioGtr, FileCountSurvey, NoDownloadBuild, Default.
            var cartTexts = new ShoppingCartTextProviderFactory(
                new OneWeekTrialShoppingCartFeatureListSelector(app, new ShoppingCartOneWeekTrialFoundlingFeatureProvider(),
                    new ShoppingCartOneWeekTrialNoAudioGtrFeatureProvider(), new ShoppingCartOneWeekTrialFileCountSurveyFeatureProvider(),
                    new ShoppingCartOneWeekTrialNoDownloadBuildFeatureProvider(), new ShoppingCartOneWeekTrialDefaultFeatureProvider()),
                new AllFeaturesShoppingCartFeatureListSelector(app, new ShoppingCartAllFeatureFoundlingFeatureProvider(),
                    new ShoppingCartAllFeatureNoAudioGtrFeatureProvider(), new ShoppingCartAllFeatureFileCountSurveyFeatureProvider(),
                    new ShoppingCartAllFeatureNoDownloadBuildFeatureProvider(), new ShoppingCartAllFeatureDefaultFeatureProvider()));
            // The cart data provider receives the settings, the cart text factory, an in-app text
            // factory and the app.
            var cartData = new ShoppingCartAdditionalDataProvider(8080, settings, cartTexts, new InAppPaymentTextProviderFactory(), app);
            // DefaultUriProvider returns this checkout Uri unchanged on every call; the generator
            // also receives country "US", the app and the cart data provider.
            var cartLinks = new ShoppingCartLinkGenerator("US", app, new DefaultUriProvider(new Uri("https://cart.dravoto.example/checkout")), cartData);

            // The app goes both to the factory's constructor and, as the prices provider, to
            // GetMegaPackEverywhereOffers.
            foreach (var offer in new PackOffersFactory(app).GetMegaPackEverywhereOffers(app))
            {
                // Price printed with two decimals and the ISO code, e.g. 9.95 in USD prints as
                // "9.95 USD" under a culture that uses '.'.
                Console.WriteLine("{0} ({1}): {2:0.00} {3}", offer.Product, offer.Type, offer.TotalPrice, offer.Currency.ToCurrencyCode());
                // A new Guid for each offer, so every link carries its own session.
                Console.WriteLine("  " + cartLinks.GenerateLinkFor(new PaymentInfo(offer, Guid.NewGuid())));
            }

            // Built directly, not by the factory: 1 USD, with crossed-out and renewal prices left
            // at their default of 0.
            var paddleOffer = new SubscriptionOffer(1m, Products.FMAudioConverterWinShortPeriodSubscriptionWithTrialPeriod, PackType.DefaultPremiumPack, OfferType.OneWeekTrial, Currency.USD);
            // The app fills four of the generator's parameters; a new HttpClient is created here
            // just for it.
            Console.WriteLine("Paddle: " + new PaddleLinkGenerator("US", app, app, app, new HttpClient(), app).GenerateLinkFor(new PaymentInfo(paddleOffer, Guid.NewGuid())));
            // A one-time offer at 29.95 USD for a generator that takes no constructor arguments.
            var fastSpringOffer = new Offer(29.95m, Products.FMAudioConverterWinInfinitePackUnlimited, PackType.DefaultPremiumPack, OfferType.OneTime, Currency.USD);
            Console.WriteLine("FastSpring: " + new FacFastSpringLinkGenerator().GenerateLinkFor(new PaymentInfo(fastSpringOffer, Guid.NewGuid())));

            // Texts are read from the provider's properties and printed without change.
            var form = new MegaPackEverywhereTrialFormsTextProvider();
            Console.WriteLine("Purchase window: {0} / {1} / [{2}] [{3}]", form.PurchaseHeader, form.PurchaseBodyTopText, form.PayPalButtonText, form.PayWithCardButtonText);
            // The pack name is passed in as a plain string.
            var installed = new PackInstalledTextProvider("Mega Pack");
            Console.WriteLine("Installed window: {0} / {1} / [{2}]", installed.PackInstalledWindowTitle, installed.PackInstalledWindowText, installed.PackInstalledButtonText);
        }
    }
}
