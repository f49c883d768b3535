/*
 * Binds the generic CommonHelper base to TRAVEL_SCHEDULE and adds no members of its own.
 */
using TN.ComLib;
using TRAVEL.Model;

namespace TRAVEL.Business
{
    public class TravelScheduleHelper : CommonHelper<TRAVEL_SCHEDULE>
    {
        
    }
}
