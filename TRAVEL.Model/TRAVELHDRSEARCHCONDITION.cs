/*
 * Carries the filters for searching tour headers: the plain fields, several companion string
 * filters with _IN, _MULTI_OR, _LESS, _MORE and _NOT suffixes, and the OPERATOR, SEARCH_TYPE and
 * ordering settings. The class only holds these values and interprets none of them. Its
 * constructor presets every numeric filter to -1.
 */
namespace TRAVEL.Model
{
    public class TRAVELHDRSEARCHCONDITION  
    {
        public decimal ID {get;set;}
        public decimal TRAVEL_ID {get;set;}
        public string CODE {get;set;}
        public string TITLE_NOSIGN {get;set;}
        public string SUB_TITLE_NOSIGN {get;set;}
        public string CAT_ID {get;set;}
        /// <summary>
        /// CAT_ID_IN and CAT_ID_MULTI_OR are separate strings from CAT_ID, and nothing here ties
        /// their contents to it.
        /// </summary>
        public string CAT_ID_IN {get;set;}
        public string CAT_ID_MULTI_OR {get;set;}
        public int PUBLISHED {get;set;}
        public string PUBLISHED_DATE {get;set;}
        public string CREATED_DATE {get;set;}
        public string CREATED_BY {get;set;}
        public string UPDATED_DATE {get;set;}
        public string UPDATED_BY {get;set;}
        public int STATUS {get;set;}
        public string STARTING_POINT {get;set;}
        public string END_POINT {get;set;}
        public string PLACE {get;set;}
        public decimal PRICE {get;set;}
        public string OPERATOR {get;set;}
        public string SEARCH_TYPE {get;set;}
        public string ORDER_BY {get;set;}
        public string ORDER_TYPE {get;set;}
        public string TOUR_TYPE {get;set;}
        public string LANGUAGE {get;set;}
        /// <summary>
        /// Ngày đi.
        /// </summary>
        public string FROM_DATE {get;set;}
        /// <summary>
        /// Ngày về.
        /// </summary>
        public string TO_DATE {get;set;}
        public int IS_HOT_TOUR {get;set;}
        /// <summary>
        /// The range and exclusion filters on TRAVEL_ID, CREATED_DATE and ORDERING are strings even
        /// where the matching field is numeric, so their format rests with whatever code fills and
        /// reads them.
        /// </summary>
        public string TRAVEL_ID_LESS {get;set;}
        public string CREATED_DATE_LESS {get;set;}
        public string CREATED_DATE_MORE {get;set;}
        public string ORDERING_LESS {get;set;}
        public string ORDERING_MORE {get;set;}
        public string TRAVEL_ID_NOT {get;set;}
        public string TRAVEL_ID_MORE {get;set;}
        public string TRAVEL_ID_IN {get;set;}
        public int PORTAL_ID {get;set;}
        public int IS_SPECIAL_TOUR {get;set;}
        
        /// <summary>
        /// Applies the same -1 presets as TRAVELDETAILSEARCHCONDITION; all the suffix filters stay
        /// null.
        /// </summary>
        public TRAVELHDRSEARCHCONDITION()
        {
                this.ID = -1;
                this.PUBLISHED = -1;
                this.STATUS = -1;
                this.PRICE = -1;
                this.TRAVEL_ID = -1;
                IS_HOT_TOUR = -1;
                this.PORTAL_ID = -1;
                this.IS_SPECIAL_TOUR = -1;
        }
    }
}
