/*
 * Checks the exact checkout links that each link generator builds for a payment: product ids,
 * prices, currency, country, discount and the Session value inherited from BuildStateTests.
 * Generators differ in which products they map. An unmapped product throws
 * InvalidOperationException, while the one-step generator throws ArgumentOutOfRangeException for a
 * known product it does not serve. An environment object chooses between the test and live stores,
 * so staging and production runs of the same generator are compared. QueryValue is public static
 * because the shopping cart tests also use it to decode one link parameter.
 */
using System;
using System.Linq;
using Common.Tools;
using Monetization.Payments;
using Monetization.Payments.DefaultPaymentUriProviders;
using Xunit;

namespace Monetization.Tests
{
    public class PaymentLinkTests : BuildStateTests
    {
        /// <summary>
        /// A staging URI provider shared by the contextual commerce tests. It is why their expected
        /// links point at the test store.
        /// </summary>
        private static readonly IUriProvider StagingStore = new DirectContextualCommerceUriProvider(new FixedEnvironment(ApplicationEnvironment.Staging));

        [Fact]
        public void FastSpringOneStepLinkCarriesProductPriceCurrencyAndSession()
        {
            // A price of 29.95 in EUR appears as 29.95 and EUR in the query. The session value
            // appears twice, once as referrer and once as session.
            var link = new FacFastSpringLinkGenerator().GenerateLinkFor(Payment(Products.FMAudioConverterWinInfinitePackUnlimited, 29.95m, Currency.EUR));

            Assert.Equal("https://sites.fastspring.com/dravoto/instant/dravotoaudioconverterinfinitepackunlimited"
                + "?referrer=" + Session + "&price=29.95&currency=EUR&session=" + Session, link);
        }

        [Fact]
        public void FastSpringOneStepLinkKnowsTwoProductsOnly()
        {
            var generator = new FacFastSpringLinkGenerator();

            Assert.StartsWith("https://sites.fastspring.com/dravoto/instant/dravotoaudioconverterinfinitepack1year?",
                generator.GenerateLinkFor(Payment(Products.FMAudioConverterWinInfinitePack1Year)));
            // Unknown has no mapping and throws InvalidOperationException. A real product outside
            // the two this generator serves throws ArgumentOutOfRangeException instead.
            Assert.Throws<InvalidOperationException>(() => generator.GenerateLinkFor(Payment(Products.Unknown)));
            Assert.Throws<ArgumentOutOfRangeException>(() => generator.GenerateLinkFor(Payment(Products.FvdPremiumPack1Year)));
        }

        [Theory]
        [InlineData(Products.FMAudioConverterWinInfinitePackUnlimited, "dravotoaudioconverterinfinitepackunlimitedppt")]
        [InlineData(Products.FMAudioConverterWinInfinitePack1Year, "dravotoaudioconverterinfinitepack1yearppt")]
        public void FastSpringTwoStepLinkAddsToTheTestStoreCart(Products product, string productId)
        {
            // A price of 9.5 is written with two decimals as 9.50. With no currency given, the
            // link carries USD.
            var link = new FacFastspringWithPaypalLinkGenerator().GenerateLinkFor(Payment(product, 9.5m));

            // The two-step generator targets the test store's product page with action=adds, using
            // ids that end in ppt.
            Assert.Equal("https://sites.fastspring.com/dravototest/product/" + productId
                + "?action=adds&referrer=" + Session + "&price=9.50&currency=USD&session=" + Session, link);
        }

        [Fact]
        public void ContextualCommerceLinkUsesTheCanonicalId()
        {
            // Country DE and no discount give discount=0.00. The product is named by its
            // hyphenated canonical id, not the enum name.
            var link = new FvcFastSpringLinkGenerator("DE", null, StagingStore).GenerateLinkFor(Payment(Products.FVD_Premium_Pack_Subscription_6_months, 19.95m));

            Assert.Equal("https://dravoto.test.onfastspring.com/?product=fvd-premium-pack-subscription-6-months"
                + "&price=19.95&country=DE&discount=0.00&session=" + Session, link);
        }

        [Fact]
        public void ContextualCommerceLinkDiscountsTheBurnSubscriptionOnly()
        {
            var generator = new FvcFastSpringLinkGenerator("DE", null, StagingStore);

            // The burn subscription is sent with discount=19.00 on a 29.95 price, whereas the
            // premium pack link above carries 0.00.
            Assert.Contains("?product=fmvideodownloadersubscriptiontoburn&price=29.95&country=DE&discount=19.00&",
                generator.GenerateLinkFor(Payment(Products.FMVideoDownloaderSubscriptionToBurn)));
            Assert.Throws<InvalidOperationException>(() => generator.GenerateLinkFor(Payment(Products.Unknown)));
        }

        [Fact]
        public void FvdContextualCommerceLinkUsesItsOwnIdsAndTheLiveStoreInProduction()
        {
            // The production environment switches this generator to the live store host. This
            // generator uses its own product ids.
            var link = new FvdFastSpringContextualCommerceLinkGenerator("US", null, new FixedEnvironment(ApplicationEnvironment.Production))
                .GenerateLinkFor(Payment(Products.FMVideoDownloaderPremiumPack1Year, 24.95m));

            Assert.Equal("https://dravoto.onfastspring.com/?product=dravotovideodownloaderpremiumpack1year"
                + "&price=24.95&country=US&discount=0.00&session=" + Session, link);
        }

        [Fact]
        public void FvdContextualCommerceLinkSharesOneTrialIdAndUsesTheTestStoreInStaging()
        {
            var generator = new FvdFastSpringContextualCommerceLinkGenerator("US", null, new FixedEnvironment(ApplicationEnvironment.Staging));

            // The one-year, one-week and one-month premium trials all map to the same product id
            // in the staging store.
            foreach (var trial in new[] { Products.Video_Downloader_PremiumPackTrial_1Year, Products.Video_Downloader_PremiumPackTrial_OneWeek, Products.Video_Downloader_PremiumPackTrial_OneMonth })
            {
                Assert.StartsWith("https://dravoto.test.onfastspring.com/?product=premiumpacksale&", generator.GenerateLinkFor(Payment(trial)));
            }
            Assert.Throws<InvalidOperationException>(() => generator.GenerateLinkFor(Payment(Products.Unknown)));
        }

        [Fact]
        public void PaddleLinkCarriesTheSubscriptionPeriodPrices()
        {
            // The short-period trial subscription sends a first period price of 1.00 and a next
            // period price of 9.95. The link is still built with the three other arguments null.
            var link = new PaddleLinkGenerator("US", null, new FixedEnvironment(ApplicationEnvironment.Staging), null, null, new Prices())
                .GenerateLinkFor(Payment(Products.FMAudioConverterWinShortPeriodSubscriptionWithTrialPeriod));

            Assert.Equal("https://sandbox-pay.paddle.com/checkout/1677?quantity_variable=0"
                + "&product=fmaudioconverterwinshortperiodsubscriptionwithtrialperiod&country=US"
                + "&first_period_price=1.00&next_period_price=9.95&session=" + Session, link);
        }

        /// <summary>
        /// A lifetime subscription sends its price as the first period and 0.00 for the next. A
        /// one-time pack sends no period prices at all, so its country is followed directly by the
        /// session.
        /// </summary>
        [Theory]
        [InlineData(Products.FMAudioConverterWinLongPeriodSubscriptionWithTrialPeriod, "&first_period_price=19.95&next_period_price=49.95&")]
        [InlineData(Products.FMAudioConverterWinUnlimitedPeriodSubscription, "&first_period_price=99.95&next_period_price=0.00&")]
        [InlineData(Products.FMAudioConverterWinInfinitePackUnlimited, "&country=US&session=")]
        public void PaddleLinkIsLiveInProductionWithPricesForSubscriptionsOnly(Products product, string prices)
        {
            var link = new PaddleLinkGenerator("US", null, new FixedEnvironment(ApplicationEnvironment.Production), null, null, new Prices())
                .GenerateLinkFor(Payment(product));

            // Production uses the live checkout with a different checkout number than staging.
            Assert.StartsWith("https://pay.paddle.com/checkout/599767?quantity_variable=0&product=", link);
            Assert.Contains(prices, link);
        }

        /// <summary>
        /// Splits the query on '&amp;' and requires exactly one pair starting with name=. It cuts
        /// off the name and equals sign and decodes the rest, so a data=%7B%7D pair yields {}.
        /// Single throws if the parameter is missing or appears twice.
        /// </summary>
        public static string QueryValue(string link, string name)
        {
            var pair = new Uri(link).Query.TrimStart('?').Split('&').Single(p => p.StartsWith(name + "="));
            return Uri.UnescapeDataString(pair.Substring(name.Length + 1));
        }
    }
}
