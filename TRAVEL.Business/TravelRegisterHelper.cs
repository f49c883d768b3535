/*
 * Binds the generic CommonHelper base to TRAVEL_REGISTER and adds no members of its own.
 */
using TN.ComLib;
using TRAVEL.Model;

namespace TRAVEL.Business
{
    public class TravelRegisterHelper : CommonHelper<TRAVEL_REGISTER>
    {
        
    }
}
