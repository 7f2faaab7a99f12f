/*
 * Builds the localized texts for an exit-offer purchase screen once, in the constructor, and
 * exposes them through read-only properties. Before any resource is read, it copies the UI culture
 * of the WPF dispatcher thread onto the calling thread, so the lookups use the same language as
 * the UI even when the object is built on another thread. Only one string is formatted: it
 * receives the currency sign of the given currency.
 */
using System.Windows;
using System.Collections.Generic;
using Monetization.Payments;
using System.Threading;

namespace Monetization.Services.TextProviders.KingLevel
{
    using Monetization.Resources;

    public class ExitOfferTextProvider : IExitOfferTextProvider
    {
        public ExitOfferTextProvider(Currency currency)
        {
            // Application.Current is null when no WPF application is running, for example in unit
            // tests. The culture copy is then skipped and the calling thread's own culture is
            // used. When the copy does happen, it stays on the calling thread after the
            // constructor returns.
            if (Application.Current != null)
            {
                Thread.CurrentThread.CurrentUICulture = Application.Current.Dispatcher.Thread.CurrentUICulture;
            }

            PurchaseHeader = Monetization.FVCMegaPackPurchaseHeader;
            OfferHeader = Monetization.ExitOfferHeader;
            OfferSubheaderPart1 = Monetization.ExitOfferSubheaderPart1;
            // The resource is a format template, and the sign from currency.ToCurrencySign() fills
            // its {0} placeholder. A template without {0} drops the sign; a template with a higher
            // index such as {1} makes string.Format throw FormatException.
            OfferSubheaderPart2 = string.Format(Monetization.ExitOfferSubheaderPart2, currency.ToCurrencySign());
            OfferSubheaderPart3 = Monetization.ExitOfferSubheaderPart3;
            // The five features are stored in the listed order. The getter returns this mutable
            // list itself, so changes a caller makes are seen by every other reader of the same
            // instance.
            OfferFeatures = new List<string>
            {
                Monetization.ExitOfferSubheaderFeature1,
                Monetization.ExitOfferSubheaderFeature2,
                Monetization.ExitOfferSubheaderFeature3,
                Monetization.ExitOfferSubheaderFeature4,
                Monetization.ExitOfferSubheaderFeature5
            };
            OfferFooterHeader = Monetization.ExitOfferFooterHeader;

            PayPalButtonText = Monetization.PayPalButtonText;
            PayWithCardButtonText = Monetization.BuyButtonText;
        }

        public string PurchaseHeader { get; }

        public string OfferHeader { get; }

        public string OfferSubheaderPart1 { get; }

        public string OfferSubheaderPart2 { get; }

        public string OfferSubheaderPart3 { get; }

        public List<string> OfferFeatures { get; }

        public string OfferFooterHeader { get; }

        public string PayPalButtonText { get; }
        public string PayWithCardButtonText { get; }
    }
}
