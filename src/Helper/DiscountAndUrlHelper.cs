/*
 * Builds purchase offer URLs and discounted prices for each Dialog through static lookup tables.
 * Every public method first maps the dialog to a Discount level via DialogDiscounts. That level
 * then selects the percentage label, the URL function segment or the price rule. A Dialog value
 * missing from DialogDiscounts or DialogStrings makes the dictionary indexer throw
 * KeyNotFoundException. Of the listed dialogs, only TrialExpiredSpecialOffer gets the 20 percent
 * discount.
 */
using System;
using System.Collections.Generic;
using AbCommons.Models;

namespace MinoDor.Helper
{
    public class DiscountAndUrlHelper
    {
        /// <summary>
        /// The placeholders are, in order, the function segment, the AppId, the dialog segment and
        /// the PromoTag.
        /// </summary>
        private const string BaseUrl = @"https://go.shop.example/{0}/{1}/{2}/{3}";
        
        /// <summary>
        /// Base URL segment per dialog; GetOfferUrl may append a day count and a portal suffix to
        /// it.
        /// </summary>
        private static readonly Dictionary<Dialog, string> DialogStrings = new Dictionary<Dialog, string>()
        {
            {Dialog.Donation, "donation"},
            {Dialog.DonationFunctionUpgrade, "donation-functionupgrade"},
            {Dialog.LicenseWithin, "license-within"},
            {Dialog.LicenseExpired, "license-expired"},
            {Dialog.TrialWithin, "trial-within"},
            {Dialog.TrialExpiredSpecialOffer, "trial-expired-specialoffer"},
            {Dialog.TrialExpired, "trial-expired"},
            {Dialog.TrialFunctionUpgrade, "trial-functionupgrade"}
        };
        /// <summary>
        /// Decides which discount a dialog gets; every public method goes through this table first.
        /// </summary>
        private static readonly Dictionary<Dialog, Discount> DialogDiscounts = new Dictionary<Dialog, Discount>()
        {
            {Dialog.Donation, Discount.None},
            {Dialog.DonationFunctionUpgrade, Discount.None},
            {Dialog.LicenseWithin, Discount.None},
            {Dialog.LicenseExpired, Discount.None},
            {Dialog.TrialWithin, Discount.None},
            {Dialog.TrialExpiredSpecialOffer, Discount.Discount20},
            {Dialog.TrialExpired, Discount.None},
            {Dialog.TrialFunctionUpgrade, Discount.None}
        };
        private static readonly Dictionary<Discount, string> DiscountPercentage = new Dictionary<Discount, string>()
        {
            {Discount.None, "0 %"},
            {Discount.Discount20, "20 %"}
        };
        /// <summary>
        /// URL function segment chosen by discount level, filling the first placeholder of BaseUrl.
        /// </summary>
        private static readonly Dictionary<Discount, string> Functions = new Dictionary<Discount, string>()
        {
            {Discount.None, "inappadbuyfull"},
            {Discount.Discount20, "inappadbuydiscount"}
        };

        /// <summary>
        /// Fixed discounted prices keyed by original price. Lookup needs an exact double match, so
        /// a computed value such as 12.900000001 misses the table and falls back to 80 percent.
        /// </summary>
        internal static readonly Dictionary<double, double> Discount20Prices = new Dictionary<double, double>()
        {
            {9.9d, 7.9d},
            {10d, 10d},
            {12.9d, 9.9d},
            {14.9d, 11.9d},
            {19.9d, 15.9d},
            {24.9d, 19.9d},
            {29.9d, 23.9d},
            {30d, 23.9d},
            {39.9, 31.9d}
        };
        
        private enum Discount
        {
            None,
            Discount20
        }


        public static string GetDiscountPercentage(Dialog dialog)
        {
            var discount = DialogDiscounts[dialog];
            return DiscountPercentage[discount];
        }

        /// <summary>
        /// Gets an offer url as <see cref="string"/>.
        /// </summary>
        /// <param name="appInfo">The information about the application the offer is for.</param>
        /// <param name="dialog">The <see cref="Dialog"/> for which a url should be generated.</param>
        /// <param name="daysLeft">The number of days left of the license or trial.</param>
        /// <returns>The generated url as <see cref="string"/>.</returns>
        public static string GetOfferUrl(AppInformation appInfo, Dialog dialog, int daysLeft = -1)
        {
            if (appInfo == null) throw new ArgumentNullException(nameof(appInfo));
            // AppId and PromoTag both end up in the URL, so empty values are rejected before any
            // formatting.
            if (appInfo.AppId == 0) throw new ArgumentException("AppId is missing in AppInformation");
            if (string.IsNullOrEmpty(appInfo.PromoTag)) throw new ArgumentException("PromoTag is missing in AppInformation");

            var productCode = appInfo.PromoTag.ToLower();
            var dialogString = DialogStrings[dialog];

            // For example, LicenseWithin with daysLeft 5 and PromoTag Abc-Portal gives the segment
            // license-within-5-portal; the default of -1, or 0, adds no day count.
            if (dialog == Dialog.LicenseWithin && daysLeft > 0)
            {
                dialogString += $"-{daysLeft}";
            }

            // The check uses the lowercased tag, so a tag ending in -Portal also matches.
            if (productCode.EndsWith("-portal"))
            {
                dialogString += "-portal";
            }

            var discount = DialogDiscounts[dialog];
            var function = Functions[discount];

            // The PromoTag goes in in its original case, but the final ToLower lowercases it with
            // the rest of the URL.
            return string.Format(BaseUrl, function, appInfo.AppId, dialogString, appInfo.PromoTag).ToLower();
        }

        /// <summary>
        /// Only Discount20 dialogs change the price. A listed price such as 12.9 returns its table
        /// value 9.9, and any other price such as 50 returns 50 * 0.8 = 40. All other dialogs
        /// return the price unchanged.
        /// </summary>
        public static double GetOfferPrice(Dialog dialog, double originalPrice)
        {
            if (DialogDiscounts[dialog] == Discount.Discount20)
            {
                if (Discount20Prices.ContainsKey(originalPrice)) return Discount20Prices[originalPrice];
                return originalPrice * 0.8;
            }

            return originalPrice;
        }

        public static bool IsPriceValid(double price)
        {
            // True only for prices that are keys of Discount20Prices, that is, prices with a fixed
            // discounted counterpart.
            return Discount20Prices.ContainsKey(price);
        }
    }
}
