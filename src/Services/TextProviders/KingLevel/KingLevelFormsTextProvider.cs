/*
 * Gathers the localized texts for a king-level pack purchase form once, in the constructor, and
 * exposes them read-only. Unlike the exit-offer provider, it copies no culture from the UI thread,
 * so resource lookups follow whatever culture the constructing thread has.
 */
using System.Collections.Generic;

namespace Monetization.Services.TextProviders.KingLevel
{
    using Monetization.Resources;

    public class KingLevelFormsTextProvider : IKingLevelFormTextProvider
    {
        public KingLevelFormsTextProvider()
        {
            PurchaseHeader = Monetization.FVDInstallDravotoVideoDownloaderPremiumPack;
            KingPackHeader = Monetization.KingPackHeader;
            KingPackSubheaderPart1 = Monetization.FvdKingPackSubheaderPart1;
            KingPackSubheaderPart2 = Monetization.FvdKingPackSubheaderPart2;
            KingPackSubheaderPart3 = Monetization.FvdKingPackSubheaderPart3;
            // The four features are kept in the listed order. The getter hands out this same
            // mutable list, so edits made through one reference are visible through all the
            // others.
            KingPackFeatures = new List<string>
            {
                Monetization.FvdKingPackFeature1,
                Monetization.FvdKingPackFeature2,
                Monetization.FvdKingPackFeature3,
                Monetization.FvdKingPackFeature4
            };

            PayPalButtonText = Monetization.PayPalButtonText;
            PayWithCardButtonText = Monetization.BuyButtonText;
        }

        public string PurchaseHeader { get; }

        public string KingPackHeader { get; }

        public string KingPackSubheaderPart1 { get; }

        public string KingPackSubheaderPart2 { get; }

        public string KingPackSubheaderPart3 { get; }

        public List<string> KingPackFeatures { get; }

        public string PayPalButtonText { get; }

        public string PayWithCardButtonText { get; }
    }
}
