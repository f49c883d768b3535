/*
 * Holds the header of one tour: the subset of TRAVELDETAIL's fields without the content sections,
 * the image and the string-formatted prices. It can be copied, checked for an active discount and
 * priced after discount. Its discount logic is identical to TRAVELDETAIL's, so a change to the
 * discount rule in one class must be repeated in the other to keep both giving the same answer for
 * the same data.
 */
using System;

namespace TRAVEL.Model
{
    public class TRAVELHDR  
    {
        /// <summary>
        /// ToTravelHdr never writes this ID, so a header built that way carries 0 here while
        /// TRAVEL_ID holds the copied value.
        /// </summary>
        public decimal ID {get;set;}
        public decimal TRAVEL_ID {get;set;}
        public string CODE {get;set;}
        public string TITLE {get;set;}
        public string TITLE_NOSIGN {get;set;}
        public string SUB_TITLE {get;set;}
        public string SUB_TITLE_NOSIGN {get;set;}
        public string CAT_ID {get;set;}
        public string CAT_NAME {get;set;}
        public int PUBLISHED {get;set;}
        public string PUBLISHED_DATE {get;set;}
        public string CREATED_DATE {get;set;}
        public string CREATED_BY {get;set;}
        public string UPDATED_DATE {get;set;}
        public string UPDATED_BY {get;set;}
        public int STATUS {get;set;}
        public string AVATAR {get;set;}
        public string STARTING_POINT {get;set;}
        public string STARTING_POINT_NAME {get;set;}
        public string END_POINT {get;set;}
        public string END_POINT_NAME {get;set;}
        public string PLACE {get;set;}
        public string PLACE_NAME {get;set;}
        public decimal PRICE {get;set;}
        public string TOUR_GUIDE {get;set;}
        public string TOUR_TYPE {get;set;}
        public string LANGUAGE {get;set;}
        public int HITS {get;set;}
        public string ALIAS {get;set;}
        public decimal DISCOUNT_MONEY {get;set;}
        /// <summary>
        /// IsDiscount compares these as numbers against today's yyyyMMdd, so they need that same
        /// eight-digit form, e.g. 20161001.
        /// </summary>
        public string DISCOUNT_FROM_DATE {get;set;}
        public string DISCOUNT_TO_DATE {get;set;}
        public string TRAVEL_INTROTEXT {get;set;}
        public string FROM_DATE {get;set;}
        public string TO_DATE {get;set;}
        public string TOUR_TIME {get;set;}
        public int ORDERING {get;set;}
        public int IS_HOT_TOUR {get;set;}
        public int PORTAL_ID {get;set;}
        public int IS_SPECIAL_TOUR {get;set;}
        public string AIRLINES {get;set;}

        public override string ToString()
        {
            return "TRAVEL_HDR";
        }

        /// <summary>
        /// Clone lại object này.
        /// </summary>
        /// <returns></returns>
        public TRAVELHDR Copy()
        {
            // Shallow clone; all properties are value types or immutable strings, so the copy is
            // independent of the original.
            return (TRAVELHDR)this.MemberwiseClone();
        }

        /// <summary>
        /// 23.09.2016 Kiểm tra có giảm giá không.
        /// </summary>
        /// <returns></returns>
        public bool IsDiscount()
        {
            // Returns false without parsing when either date is blank or DISCOUNT_MONEY is zero or
            // negative.
            if(!string.IsNullOrWhiteSpace(this.DISCOUNT_FROM_DATE) && 
            !string.IsNullOrWhiteSpace(this.DISCOUNT_TO_DATE) && this.DISCOUNT_MONEY > 0)
            {
                decimal fromDate = TN.ComLib.NumberUtil.ToNumber(this.DISCOUNT_FROM_DATE, "vi");
                decimal toDate = TN.ComLib.NumberUtil.ToNumber(this.DISCOUNT_TO_DATE, "vi");
                // With today as 20161005, a window from 20161001 to 20161005 is active, because
                // both bounds are inclusive.
                decimal now = TN.ComLib.NumberUtil.ToNumber(TN.ComLib.DateTime.DateTimeConvert.GetDate(System.DateTime.Now, "yyyyMMdd"), "vi");
                
                if (fromDate <= now && now <= toDate)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// 05.10.2016 Giá sau khuyến mãi.
        /// </summary>
        /// <returns></returns>
        public decimal PriceAfterDiscount()
        {
            // Ignores the discount window; e.g. PRICE 300 with DISCOUNT_MONEY 50 gives 250 even
            // when IsDiscount would return false.
            decimal priceAfterDiscount = this.PRICE - this.DISCOUNT_MONEY;
            // A discount above the price yields 0, never a negative value.
            if (priceAfterDiscount < 0)
                priceAfterDiscount = 0;
            return priceAfterDiscount;
        }
    }
}
