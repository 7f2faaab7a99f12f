/*
 * Tunnel values an IOfferwallTunnelMap can report, with None as the first.
 */
namespace Monetization.Payments
{
    public enum OfferwallTunnel
    {
        None,
        Dvd,
        Mp3,
        ConvertUrl
    }
}
