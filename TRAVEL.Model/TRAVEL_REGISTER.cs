/*
 * Holds one registration for a tour. It stores the person's contact details and the tour, linked
 * by TRAVEL_ID with a copy of that tour's CODE and TITLE. It also stores the chosen dates and
 * hotel, and the party size split into adults, children under 12 and children under 2.
 */
namespace TRAVEL.Model
{
    public class TRAVEL_REGISTER  
    {
        public decimal ID {get;set;}
        public string REGISTER_ID {get;set;}
        public string FULL_NAME {get;set;}
        public string FULL_NAME_NOSIGN {get;set;}
        public string EMAIL {get;set;}
        public string PHONE {get;set;}
        public string ADDRESS {get;set;}
        public decimal TRAVEL_ID {get;set;}
        public string CODE {get;set;}
        public string TITLE {get;set;}
        public string TITLE_NOSIGN {get;set;}
        public string CREATED_DATE {get;set;}
        public string CREATED_BY {get;set;}
        public string UPDATED_DATE {get;set;}
        public string UPDATED_BY {get;set;}
        public int STATUS {get;set;}
        public string FROM_DATE {get;set;}
        public string TO_DATE {get;set;}
        public string HOTEL {get;set;}
        /// <summary>
        /// The three head counts are separate ints with no total and no validation here, so any
        /// value, zero or negative included, is kept as given.
        /// </summary>
        public int NUMBER_ADULTS {get;set;}
        public int NUMBER_CHILDREN_UNDER_12 {get;set;}
        public int NUMBER_CHILDREN_UNDER_2 {get;set;}
        public string NOTE {get;set;}
        public string LANGUAGE {get;set;}

        public override string ToString()
        {
            return "TRAVEL_REGISTER";
        }
    }
}
