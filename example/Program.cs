/*
 * Parses five command-line arguments (app id, promo tag, dialog name, days left, price) and prints
 * four results from DiscountAndUrlHelper, one per line. These are the offer URL, the discount
 * text, the offer price and whether the price is valid. An ArgumentException, such as Enum.Parse
 * rejecting an unknown dialog name, prints its message and gives exit code 1.
 */
using System;
using System.Globalization;
using AbCommons.Models;
using MinoDor.Helper;

namespace Example
{
    /// <summary>
    /// Prints the offer for: app id, promo tag, dialog name, days left and price.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                var appInfo = new AppInformation { AppId = int.Parse(args[0]), PromoTag = args[1] };
                var dialog = (Dialog)Enum.Parse(typeof(Dialog), args[2]);
                var daysLeft = int.Parse(args[3]);
                var price = double.Parse(args[4], CultureInfo.InvariantCulture);

                Console.WriteLine(DiscountAndUrlHelper.GetOfferUrl(appInfo, dialog, daysLeft));
                Console.WriteLine(DiscountAndUrlHelper.GetDiscountPercentage(dialog));
                Console.WriteLine(DiscountAndUrlHelper.GetOfferPrice(dialog, price).ToString(CultureInfo.InvariantCulture));
                Console.WriteLine(DiscountAndUrlHelper.IsPriceValid(price));
                return 0;
            }
            catch (ArgumentException e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
