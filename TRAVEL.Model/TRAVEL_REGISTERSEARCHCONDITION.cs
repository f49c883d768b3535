/*
 * Carries the filters for searching registrations, with three _OR string fields alongside their
 * plain counterparts plus the usual operator and ordering settings.
 */
namespace TRAVEL.Model
{
    public class TRAVEL_REGISTERSEARCHCONDITION  
    {
        public decimal ID {get;set;}
        public string REGISTER_ID {get;set;}
        public string FULL_NAME_NOSIGN {get;set;}
        public string EMAIL {get;set;}
        public string PHONE {get;set;}
        public decimal TRAVEL_ID {get;set;}
        public string CODE {get;set;}
        public string TITLE_NOSIGN {get;set;}
        public string CREATED_DATE {get;set;}
        public string CREATED_BY {get;set;}
        public string UPDATED_DATE {get;set;}
        public string UPDATED_BY {get;set;}
        public int STATUS {get;set;}
        public string FROM_DATE {get;set;}
        public string TO_DATE {get;set;}
        public string HOTEL {get;set;}

        public string LANGUAGE {get;set;}
        public string OPERATOR {get;set;}
        public string SEARCH_TYPE {get;set;}
        public string ORDER_BY {get;set;}
        public string ORDER_TYPE {get;set;}
        public string FULL_NAME_NOSIGN_OR {get;set;}
        public string EMAIL_OR {get;set;}
        public string PHONE_OR {get;set;}
        /// <summary>
        /// ID, TRAVEL_ID and STATUS are the only numeric filters, and each is preset to -1; every
        /// string filter, including the _OR ones, stays null.
        /// </summary>
        public TRAVEL_REGISTERSEARCHCONDITION()
        {
                this.ID = -1;
                this.TRAVEL_ID = -1;
                this.STATUS = -1;
        }
    }
}
