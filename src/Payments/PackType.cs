/*
 * InAppPaymentTextProvider chooses its title according to which of these two values an offer has.
 */
namespace Monetization.Payments
{
    public enum PackType
    {
        DefaultPremiumPack,
        MegaPackEverywhere
    }
}
