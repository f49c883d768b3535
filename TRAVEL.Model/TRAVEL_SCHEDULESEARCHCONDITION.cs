/*
 * Carries the filters for searching tour schedules, along with operator and ordering settings. The
 * constructor presets every numeric filter to -1 (ID, TOTAL_DATE, STATUS, SCHEDULE_TYPE, TRAVEL_ID
 * and IS_DEFAULT) and leaves the strings null.
 */
namespace TRAVEL.Model
{
    public class TRAVEL_SCHEDULESEARCHCONDITION  
    {
        public decimal ID {get;set;}
        public string SCHEDULE_CODE {get;set;}
        public string SCHEDULE_TITLE_NOSIGN {get;set;}
        public string FROM_DATE {get;set;}
        public string TO_DATE {get;set;}
        public int TOTAL_DATE {get;set;}
        public int STATUS {get;set;}
        public decimal TRAVEL_ID {get;set;}
        public int SCHEDULE_TYPE {get;set;}
        public string OPERATOR {get;set;}
        public string SEARCH_TYPE {get;set;}
        public string ORDER_BY {get;set;}
        public string ORDER_TYPE {get;set;}
        public int IS_DEFAULT {get;set;}
        public string LANGUAGE {get;set;}
        /// <summary>
        /// Because TOTAL_DATE starts at -1 rather than 0, an unset length differs from a length
        /// explicitly set to 0.
        /// </summary>
        public TRAVEL_SCHEDULESEARCHCONDITION()
        {
                this.ID = -1;
                this.TOTAL_DATE = -1;
                this.STATUS = -1;
                this.SCHEDULE_TYPE = -1;
                this.TRAVEL_ID = -1;
                this.IS_DEFAULT = -1;
        }
    }
}
