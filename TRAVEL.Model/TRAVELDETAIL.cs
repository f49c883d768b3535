/*
 * Holds one tour record with its full content: an intro, a main text and up to ten titled
 * sections, alongside header data such as the route, price, discount window and flags. Copy
 * returns an independent duplicate. ToTravelHdr projects the record onto the smaller TRAVELHDR
 * type by copying the fields the two types share. IsDiscount and PriceAfterDiscount read only
 * PRICE, DISCOUNT_MONEY and the two discount date strings. The price method never consults the
 * date window, so a caller that needs the window must check IsDiscount itself.
 */
using System;

namespace TRAVEL.Model
{
    public class TRAVELDETAIL  
    {
        public decimal ID {get;set;}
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
        public string IMAGE {get;set;}
        public string STARTING_POINT {get;set;}
        public string STARTING_POINT_NAME {get;set;}
        public string END_POINT {get;set;}
        public string END_POINT_NAME {get;set;}
        public string PLACE {get;set;}
        public string PLACE_NAME {get;set;}
        /// <summary>
        /// Numeric price read by PriceAfterDiscount; PRICE_STRVAL below is a separate string and
        /// nothing in this class derives it from this value.
        /// </summary>
        public decimal PRICE {get;set;}
        public string TRAVEL_CONTENT {get;set;}
        public string TRAVEL_INTROTEXT {get;set;}
        /// <summary>
        /// The ten TITLE_n, SUB_TITLE_n and CONTENT_n triples carry the content sections;
        /// ToTravelHdr drops all of them, along with TRAVEL_CONTENT, IMAGE and both _STRVAL
        /// strings.
        /// </summary>
        public string TITLE_1 {get;set;}
        public string SUB_TITLE_1 {get;set;}
        public string CONTENT_1 {get;set;}
        public string TITLE_2 {get;set;}
        public string SUB_TITLE_2 {get;set;}
        public string CONTENT_2 {get;set;}
        public string TITLE_3 {get;set;}
        public string SUB_TITLE_3 {get;set;}
        public string CONTENT_3 {get;set;}
        public string TITLE_4 {get;set;}
        public string SUB_TITLE_4 {get;set;}
        public string CONTENT_4 {get;set;}
        public string TITLE_5 {get;set;}
        public string SUB_TITLE_5 {get;set;}
        public string CONTENT_5 {get;set;}
        public string TITLE_6 {get;set;}
        public string SUB_TITLE_6 {get;set;}
        public string CONTENT_6 {get;set;}
        public string TITLE_7 {get;set;}
        public string SUB_TITLE_7 {get;set;}
        public string CONTENT_7 {get;set;}
        public string TITLE_8 {get;set;}
        public string SUB_TITLE_8 {get;set;}
        public string CONTENT_8 {get;set;}
        public string TITLE_9 {get;set;}
        public string SUB_TITLE_9 {get;set;}
        public string CONTENT_9 {get;set;}
        public string TITLE_10 {get;set;}
        public string SUB_TITLE_10 {get;set;}
        public string CONTENT_10 {get;set;}
        public string TOUR_GUIDE {get;set;}
        public string TOUR_TYPE {get;set;}
        public string PRICE_STRVAL {get;set;}
        /// <summary>
        /// ToTravelHdr carries TRAVEL_ID into the header; this record's own ID is not copied.
        /// </summary>
        public decimal TRAVEL_ID {get;set;}
        public string LANGUAGE {get;set;}
        public int HITS {get;set;}
        public string ALIAS {get;set;}
        public decimal DISCOUNT_MONEY {get;set;}
        public string DISCOUNT_MONEY_STRVAL {get;set;}
        /// <summary>
        /// IsDiscount turns these two strings into numbers and compares them with today written as
        /// yyyyMMdd, so the window only works when they hold that same eight-digit form, e.g.
        /// 20160901.
        /// </summary>
        public string DISCOUNT_FROM_DATE {get;set;}
        public string DISCOUNT_TO_DATE {get;set;}
        public string FROM_DATE {get;set;}
        public string TO_DATE {get;set;}
        public string TOUR_TIME {get;set;}
        public int ORDERING {get;set;}
        public int IS_HOT_TOUR {get;set;}
        public int PORTAL_ID {get;set;}
        public int IS_SPECIAL_TOUR {get;set;}
        public string AIRLINES {get;set;}

        /// <summary>
        /// Returns a fixed type label and no field values.
        /// </summary>
        public override string ToString()
        {
            return "TRAVEL_DETAIL";
        }

        /// <summary>
        /// Clone lại object này.
        /// </summary>
        /// <returns></returns>
        public TRAVELDETAIL Copy()
        {
            // MemberwiseClone makes a shallow copy; every property is a value type or an immutable
            // string, so changing a field on the copy never affects the original.
            return (TRAVELDETAIL)this.MemberwiseClone();
        }

        /// <summary>
        /// 18.09.2016 Copy thông tin
        /// </summary>
        /// <returns></returns>
        public TRAVELHDR ToTravelHdr()
        {
            // Builds a new header and copies the shared fields; the header's own ID is never
            // assigned and stays at the decimal default 0, so a caller that needs it must set it
            // afterwards.
            TRAVELHDR tmp = new TRAVELHDR();
            tmp.TRAVEL_ID = this.TRAVEL_ID;
            tmp.CODE = this.CODE;
            tmp.TITLE = this.TITLE;
            tmp.TITLE_NOSIGN = this.TITLE_NOSIGN;
            tmp.ALIAS = this.ALIAS;
            tmp.SUB_TITLE = this.SUB_TITLE;
            tmp.SUB_TITLE_NOSIGN = this.SUB_TITLE_NOSIGN;
            tmp.CAT_ID = this.CAT_ID;
            tmp.CAT_NAME = this.CAT_NAME;
            tmp.PUBLISHED = this.PUBLISHED;
            tmp.PUBLISHED_DATE = this.PUBLISHED_DATE;
            tmp.CREATED_DATE = this.CREATED_DATE;
            tmp.CREATED_BY = this.CREATED_BY;
            tmp.UPDATED_DATE = this.UPDATED_DATE;
            tmp.UPDATED_BY = this.UPDATED_BY;
            tmp.STATUS = this.STATUS;
            tmp.AVATAR = this.AVATAR;
            tmp.STARTING_POINT = this.STARTING_POINT;
            tmp.STARTING_POINT_NAME = this.STARTING_POINT_NAME;
            tmp.END_POINT = this.END_POINT;
            tmp.END_POINT_NAME = this.END_POINT_NAME;
            tmp.PLACE = this.PLACE;
            tmp.PLACE_NAME = this.PLACE_NAME;
            tmp.PRICE = this.PRICE;
            tmp.TOUR_GUIDE = this.TOUR_GUIDE;
            tmp.TOUR_TYPE = this.TOUR_TYPE;
            tmp.LANGUAGE = this.LANGUAGE;
            tmp.HITS = this.HITS;

             tmp.DISCOUNT_MONEY = this.DISCOUNT_MONEY;
            tmp.DISCOUNT_FROM_DATE = this.DISCOUNT_FROM_DATE;
            tmp.DISCOUNT_TO_DATE = this.DISCOUNT_TO_DATE;

            tmp.TRAVEL_INTROTEXT = this.TRAVEL_INTROTEXT;

            tmp.FROM_DATE = this.FROM_DATE;
            tmp.TO_DATE = this.TO_DATE;
            tmp.ORDERING = this.ORDERING;
            tmp.TOUR_TIME = this.TOUR_TIME;
            tmp.IS_HOT_TOUR = this.IS_HOT_TOUR;
            tmp.PORTAL_ID = this.PORTAL_ID;
            tmp.IS_SPECIAL_TOUR = this.IS_SPECIAL_TOUR;
            tmp.AIRLINES = this.AIRLINES;

            return tmp;
        }

        /// <summary>
        /// 23.09.2016 Kiểm tra có giảm giá không.
        /// </summary>
        /// <returns></returns>
        public bool IsDiscount()
        {
            // The discount can only apply when both dates are present (not null, empty or
            // whitespace) and DISCOUNT_MONEY is positive; if any of these fails, the method
            // returns false without parsing.
            if(!string.IsNullOrWhiteSpace(this.DISCOUNT_FROM_DATE) && 
            !string.IsNullOrWhiteSpace(this.DISCOUNT_TO_DATE) && this.DISCOUNT_MONEY > 0)
            {
                decimal fromDate = TN.ComLib.NumberUtil.ToNumber(this.DISCOUNT_FROM_DATE, "vi");
                decimal toDate = TN.ComLib.NumberUtil.ToNumber(this.DISCOUNT_TO_DATE, "vi");
                // Today is formatted as yyyyMMdd and converted the same way, so numeric comparison
                // follows calendar order; for example, 20160923 falls between 20160901 and
                // 20160930.
                decimal now = TN.ComLib.NumberUtil.ToNumber(TN.ComLib.DateTime.DateTimeConvert.GetDate(System.DateTime.Now, "yyyyMMdd"), "vi");
                
                // Both ends are inclusive, so the discount is active on its first and on its last
                // date.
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
            // Subtracts the discount whether or not IsDiscount is true; e.g. PRICE 1,000,000 minus
            // DISCOUNT_MONEY 200,000 gives 800,000.
            decimal priceAfterDiscount = this.PRICE - this.DISCOUNT_MONEY;
            // Clamps at zero, so a discount larger than the price, say 500 minus 700, returns 0
            // instead of a negative amount.
            if (priceAfterDiscount < 0)
                priceAfterDiscount = 0;
            return priceAfterDiscount;
        }
    }
}
