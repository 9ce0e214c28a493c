/*
 * Holds the telemetry event category and event names for the trial, license and tip screens. Names
 * come in pairs, one for when a screen is shown and one for when it is clicked.
 */
namespace MinoDor.Model
{
    public static class TelemetryStringConstants
    {
        /// <summary>
        /// Category string for these screens; the names below are lowercase with underscores and
        /// end in _shown or _clicked.
        /// </summary>
        public const string TipTrialScreenEventCategory = "limitation_screens";
        public const string TipTrialFunctionLimitationShown = "tiptrial_functionlimitation_shown";
        public const string TipTrialFunctionLimitationClicked = "tiptrial_functionlimitation_clicked";
        public const string TrialRunningShown = "trial_running_shown";
        public const string TrialRunningClicked = "trial_running_clicked";
        public const string TrialOverFirstTimeShown = "trial_over_firsttime_shown";
        public const string TrialOverFirstTimeClicked = "trial_over_firsttime_clicked";
        public const string TrialOverShown = "trial_over_shown";
        public const string TrialOverClicked = "trial_over_clicked";
        public const string TipShown = "tip_shown";
        public const string TipClicked = "tip_clicked";
        public const string LicenseShown = "license_shown";
        public const string LicenseClicked = "license_clicked";
    }
}
