/*
 * xUnit tests that pin the helper's observable behaviour against literal expectations. They cover
 * URL shape, argument checks, coverage of every Dialog value, discount text, offer price and price
 * validity.
 */
using System;
using AbCommons.Models;
using MinoDor.Helper;
using Xunit;

namespace MinoDor.Tests
{
    public class DiscountAndUrlHelperTests
    {
        [Fact]
        public void GetOfferUrl_BuildsLowercasedUrlWithDaysAndPortal()
        {
            var appInfo = new AppInformation { AppId = 42, PromoTag = "Foo-Portal" };

            // The expected URL is entirely lowercase, including the promo tag, and carries the day
            // count 5 inside the dialog segment. The special-offer dialog also changes the first
            // path segment.
            Assert.Equal("https://go.shop.example/inappadbuyfull/42/license-within-5-portal/foo-portal",
                DiscountAndUrlHelper.GetOfferUrl(appInfo, Dialog.LicenseWithin, 5));
            Assert.Equal("https://go.shop.example/inappadbuydiscount/42/trial-expired-specialoffer-portal/foo-portal",
                DiscountAndUrlHelper.GetOfferUrl(appInfo, Dialog.TrialExpiredSpecialOffer, 5));
        }

        [Fact]
        public void GetOfferUrl_RejectsMissingAppInformation()
        {
            Assert.Throws<ArgumentNullException>(() => DiscountAndUrlHelper.GetOfferUrl(null, Dialog.Donation));
            // Assert.Throws matches the exact type, so an AppId left at 0 or an empty PromoTag
            // must throw ArgumentException itself, not a subclass.
            Assert.Throws<ArgumentException>(() => DiscountAndUrlHelper.GetOfferUrl(new AppInformation { PromoTag = "Foo" }, Dialog.Donation));
            Assert.Throws<ArgumentException>(() => DiscountAndUrlHelper.GetOfferUrl(new AppInformation { AppId = 42, PromoTag = "" }, Dialog.Donation));
        }

        [Fact]
        public void EveryDialog_HasUrlAndDiscountText()
        {
            var appInfo = new AppInformation { AppId = 42, PromoTag = "Foo" };
            // Covering all enum values means that adding a Dialog member without a URL or discount
            // text fails this test.
            foreach (Dialog dialog in Enum.GetValues(typeof(Dialog)))
            {
                Assert.StartsWith("https://go.shop.example/", DiscountAndUrlHelper.GetOfferUrl(appInfo, dialog));
                Assert.EndsWith(" %", DiscountAndUrlHelper.GetDiscountPercentage(dialog));
            }
        }

        [Fact]
        public void GetDiscountPercentage_GivesTwentyOnlyForSpecialOffer()
        {
            Assert.Equal("20 %", DiscountAndUrlHelper.GetDiscountPercentage(Dialog.TrialExpiredSpecialOffer));
            Assert.Equal("0 %", DiscountAndUrlHelper.GetDiscountPercentage(Dialog.TrialExpired));
        }

        [Fact]
        public void GetOfferPrice_UsesTableThenEightyPercent()
        {
            Assert.Equal(9.9, DiscountAndUrlHelper.GetOfferPrice(Dialog.TrialExpiredSpecialOffer, 12.9));
            // 49.9 gets 80 %: 49.9 × 0.8 = 39.92. The comparison uses 10 decimal places because
            // the double product is not exact.
            Assert.Equal(39.92, DiscountAndUrlHelper.GetOfferPrice(Dialog.TrialExpiredSpecialOffer, 49.9), 10);
            Assert.Equal(12.9, DiscountAndUrlHelper.GetOfferPrice(Dialog.TrialExpired, 12.9));
        }

        [Fact]
        public void IsPriceValid_OnlyForTablePrices()
        {
            Assert.True(DiscountAndUrlHelper.IsPriceValid(12.9));
            // 49.9 fails here, which matches its fallback to the percentage above.
            Assert.False(DiscountAndUrlHelper.IsPriceValid(49.9));
        }
    }
}
