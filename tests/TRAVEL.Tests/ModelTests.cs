/*
 * Checks the tour models' discount and price rules, ToTravelHdr, Copy and NumberUtil.ToNumber with
 * xUnit. Each discount and price case runs against both TRAVELDETAIL and TRAVELHDR with the same
 * input, so the two classes must agree. Dates are built from the current day, so the cases hold
 * whenever the tests run.
 */
using System;
using TN.ComLib;
using TRAVEL.Model;
using Xunit;

namespace TRAVEL.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Null stays null to stand for a missing window end; otherwise the result is today moved
        /// by that many days, as yyyyMMdd text.
        /// </summary>
        private static string Day(int? days)
        {
            return days == null ? null : DateTime.Now.AddDays(days.Value).ToString("yyyyMMdd");
        }

        /// <summary>
        /// A window of today alone counts, so both ends are inclusive; a past or future window, no
        /// money off, or no start date does not.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 500, true)]
        [InlineData(-5, -1, 500, false)]
        [InlineData(1, 5, 500, false)]
        [InlineData(-1, 1, 0, false)]
        [InlineData(null, 1, 500, false)]
        public void IsDiscountOnlyWhileTodayIsInTheWindowWithMoneyOff(int? fromDays, int? toDays, int money, bool expected)
        {
            var detail = new TRAVELDETAIL { DISCOUNT_MONEY = money, DISCOUNT_FROM_DATE = Day(fromDays), DISCOUNT_TO_DATE = Day(toDays) };
            Assert.Equal(expected, detail.IsDiscount());
            Assert.Equal(expected, new TRAVELHDR { DISCOUNT_MONEY = money, DISCOUNT_FROM_DATE = Day(fromDays), DISCOUNT_TO_DATE = Day(toDays) }.IsDiscount());
        }

        /// <summary>
        /// The second case, 300 less 500, shows the result is held at 0.
        /// </summary>
        [Theory]
        [InlineData(3500, 500, 3000)]
        [InlineData(300, 500, 0)]
        public void PriceAfterDiscountTakesTheMoneyOffButNeverGoesBelowZero(int price, int money, int expected)
        {
            Assert.Equal(expected, new TRAVELDETAIL { PRICE = price, DISCOUNT_MONEY = money }.PriceAfterDiscount());
            Assert.Equal(expected, new TRAVELHDR { PRICE = price, DISCOUNT_MONEY = money }.PriceAfterDiscount());
        }

        [Fact]
        public void ToTravelHdrCarriesEveryFieldOfTheDetailButItsId()
        {
            var detail = new TRAVELDETAIL();
            int n = 0;
            // Each property gets its own value, v1, v2 or 1, 2 and so on, so a field copied into
            // the wrong place fails the check.
            foreach (var property in typeof(TRAVELDETAIL).GetProperties())
                property.SetValue(detail, property.PropertyType == typeof(string) ? "v" + ++n : Convert.ChangeType(++n, property.PropertyType));
            TRAVELHDR hdr = detail.ToTravelHdr();
            Assert.Equal(0, hdr.ID);
            foreach (var property in typeof(TRAVELHDR).GetProperties())
                if (property.Name != "ID")
                    Assert.Equal(typeof(TRAVELDETAIL).GetProperty(property.Name).GetValue(detail), property.GetValue(hdr));
        }

        [Fact]
        public void CopyGivesAnotherObjectWithTheSameValues()
        {
            var detail = new TRAVELDETAIL { CODE = "HL01", PRICE = 100 };
            TRAVELDETAIL detailCopy = detail.Copy();
            detailCopy.CODE = "other";
            // The original's CODE must be unchanged after the copy's was set, and the copy must
            // keep PRICE.
            Assert.Equal(("HL01", 100m), (detail.CODE, detailCopy.PRICE));
            var hdr = new TRAVELHDR { CODE = "HL01", PRICE = 100 };
            TRAVELHDR hdrCopy = hdr.Copy();
            hdrCopy.CODE = "other";
            Assert.Equal(("HL01", 100m), (hdr.CODE, hdrCopy.PRICE));
        }

        [Theory]
        [InlineData("1.500.000,5", 1500000.5)]
        [InlineData("20161005", 20161005)]
        [InlineData("not a number", 0)]
        public void ToNumberReadsTheNumberAsTheLanguageWritesIt(string text, double expected)
        {
            // Attributes cannot hold decimal, so the expected value comes as double and is cast;
            // vi writes 1500000.5 as 1.500.000,5.
            Assert.Equal((decimal)expected, NumberUtil.ToNumber(text, "vi"));
        }
    }
}
