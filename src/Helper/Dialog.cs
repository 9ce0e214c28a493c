/*
 * Lists the dialog kinds that the offer helper maps to URL segments and discount levels.
 */
namespace MinoDor.Helper
{
    /// <summary>
    /// All known dialog types.
    /// </summary>
    public enum Dialog
    {
        Donation,
        DonationFunctionUpgrade,
        LicenseWithin,
        LicenseExpired,
        TrialWithin,
        TrialExpiredSpecialOffer,
        TrialExpired,
        TrialFunctionUpgrade
    }
}
