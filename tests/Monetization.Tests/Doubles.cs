/*
 * Shared test doubles and a base class for the monetization tests. BuildStateTests resets the
 * static toggles and split tests in its constructor, which xUnit runs before each test because it
 * creates a new instance per test. The assembly attribute turns off parallel runs, so tests can't
 * change that shared state under one another. The remaining classes answer the library's provider
 * interfaces with fixed or settable values.
 */
using System;
using Common.Services;
using Common.Tools;
using Monetization.Payments;
using Monetization.Payments.PriceProvidersInterfaces;
using SplitTesting;
using SplitTesting.Tests;
using Toggling;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Monetization.Tests
{
    /// <summary>
    /// Toggles and split tests are static: every test starts with all toggles off and every split
    /// test rolled Disabled, then sets what it relies on.
    /// </summary>
    public abstract class BuildStateTests
    {
        /// <summary>
        /// Every payment built by Payment carries this same session, so the links it produces are
        /// identical on every run.
        /// </summary>
        protected static readonly Guid Session = new Guid("11111111-2222-3333-4444-555555555555");

        protected BuildStateTests()
        {
            // Setting a toggle to false removes its type from the set, which does nothing if it
            // was already off.
            Configuration.SetEnabled<GTR_BuildConfigToggle>(false);
            Configuration.SetEnabled<FoundlingBuildConfigToggle>(false);
            Configuration.SetEnabled<NoDownloadBuildConfigToggle>(false);
            // Add stores the group and marks the test as added, so afterwards
            // AddedAndRolledWith(Disabled) is true and Enabled is false. SplitTests.Get returns
            // the one shared instance, so this overwrites whatever an earlier test rolled.
            SplitTests.Get<UnlimInsteadOfTrialSplitTest>().Add(UnlimInsteadOfTrialSplitTest.Groups.Disabled);
            SplitTests.Get<TrialFor60SplitTest>().Add(TrialFor60SplitTest.Groups.Disabled);
            SplitTests.Get<GtrNoAudioSplitTest>().Add(GtrNoAudioSplitTest.Groups.Disabled);
            SplitTests.Get<FileCountSurveySplitTest>().Add(FileCountSurveySplitTest.Groups.Disabled);
            SplitTests.Get<FileCountSurveyMainSplitTest>().Add(FileCountSurveyMainSplitTest.Groups.Disabled);
        }

        /// <summary>
        /// A one-time DefaultPremiumPack offer at 29.95 USD unless other values are given, e.g.
        /// Payment(p, 9.95m, Currency.EUR) is priced at 9.95 EUR, always with the fixed session.
        /// </summary>
        protected static PaymentInfo Payment(Products product, decimal price = 29.95m, Currency currency = Currency.USD)
        {
            return new PaymentInfo(new Offer(price, product, PackType.DefaultPremiumPack, OfferType.OneTime, currency), Session);
        }
    }

    /// <summary>
    /// The six subscription prices match the example program's constants, plus 59.95 as the
    /// unlimited price and 40 as the discount.
    /// </summary>
    public class Prices : ISubscriptionPricesProvider, IUnlimitedPriceProvider, IDiscountAmountProvider
    {
        public decimal GetShortPeriodPrice() { return 9.95m; }
        public decimal GetLongPeriodPrice() { return 49.95m; }
        public decimal GetUnlimitedPeriodPrice() { return 99.95m; }
        public decimal GetInitialShortPeriodPrice() { return 1m; }
        public decimal GetInitialLongPeriodPrice() { return 19.95m; }
        public decimal GetOneYearExperimentalPrice() { return 39.95m; }
        public decimal GetUnlimitedPrice() { return 59.95m; }
        public decimal GetDiscountAmount() { return 40m; }
    }

    /// <summary>
    /// Adds crossed-out prices to Prices, so one object can serve as both kinds of price provider.
    /// </summary>
    public class CrossedOutPrices : Prices, ICrossedOutSubscriptionPricesProvider
    {
        public decimal GetCrossedOutUnlimitedPeriodPrice() { return 199.95m; }
        public decimal GetCrossedOutShortPeriodPrice() { return 14.95m; }
        public decimal GetCrossedOutLongPeriodPrice() { return 29.95m; }
        public decimal GetOneYearCrossedOutExperimentalPrice() { return 79.95m; }
    }

    /// <summary>
    /// Returns the currency it was constructed with on every call.
    /// </summary>
    public class FixedCurrency : IOfferCurrencyProvider
    {
        private readonly Currency _currency;
        public FixedCurrency(Currency currency) { _currency = currency; }
        public Currency GetCurrency() { return _currency; }
    }

    /// <summary>
    /// Lets a test choose the environment: Production selects the one store address, and any other
    /// value the test address.
    /// </summary>
    public class FixedEnvironment : IEnvironmentProvider
    {
        private readonly ApplicationEnvironment _environment;
        public FixedEnvironment(ApplicationEnvironment environment) { _environment = environment; }
        public ApplicationEnvironment GetEnvironment() { return _environment; }
    }

    /// <summary>
    /// MultipleFiles is settable so a test can flip the detector's answer; it starts as false.
    /// </summary>
    public class Detector : IFileCountSurveyDetector
    {
        public bool MultipleFiles { get; set; }
        public bool IsMultipleFilesSurveyDetect() { return MultipleFiles; }
    }

    /// <summary>
    /// Tunnel starts as None, the enum's first value, until a test sets it.
    /// </summary>
    public class TunnelMap : IOfferwallTunnelMap
    {
        public OfferwallTunnel Tunnel { get; set; }
    }
}
