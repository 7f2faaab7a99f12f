using System;
using Monetization.Payments;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Monetization.Tests
{
    public class FastSpringLinkTests
    {
        private static readonly Guid Session = new Guid("11111111-2222-3333-4444-555555555555");

        private static PaymentInfo Payment(Products product, decimal price = 29.95m, Currency currency = Currency.USD)
        {
            return new PaymentInfo(new Offer(price, product, PackType.DefaultPremiumPack, OfferType.OneTime, currency), Session);
        }

        [Fact]
        public void OneStepLinkCarriesProductPriceCurrencyAndSession()
        {
            var link = new FacFastSpringLinkGenerator().GenerateLinkFor(Payment(Products.FMAudioConverterWinInfinitePackUnlimited, 29.95m, Currency.EUR));

            Assert.Equal("https://sites.fastspring.com/dravoto/instant/dravotoaudioconverterinfinitepackunlimited"
                + "?referrer=" + Session + "&price=29.95&currency=EUR&session=" + Session, link);
        }
    }
}
