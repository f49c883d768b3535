/*
 * Holds one dated schedule of a tour, linked by TRAVEL_ID, with its own price, date range, length,
 * ticket capacity, sold count, type and default flag.
 */
namespace TRAVEL.Model
{
    public class TRAVEL_SCHEDULE  
    {
        public decimal ID {get;set;}
        public string SCHEDULE_CODE {get;set;}
        public string SCHEDULE_TITLE {get;set;}
        public string SCHEDULE_TITLE_NOSIGN {get;set;}
        public decimal PRICE {get;set;}
        public string FROM_DATE {get;set;}
        public string TO_DATE {get;set;}
        public int TOTAL_DATE {get;set;}
        public int STATUS {get;set;}
        /// <summary>
        /// TOTAL_TICKET and TOTAL_SOLD_TICKET are independent ints; nothing here keeps the sold
        /// count at or below the total or works out what remains.
        /// </summary>
        public int TOTAL_TICKET {get;set;}
        public int TOTAL_SOLD_TICKET {get;set;}
        public decimal TRAVEL_ID {get;set;}
        public string TITLE {get;set;}
        public string SUB_TITLE {get;set;}
        public int SCHEDULE_TYPE {get;set;}
        public string PRICE_STRVAL {get;set;}
        public string NOTE {get;set;}
        public int IS_DEFAULT {get;set;}
        public string LANGUAGE {get;set;}

        public override string ToString()
        {
            return "TRAVEL_SCHEDULE";
        }
    }
}
