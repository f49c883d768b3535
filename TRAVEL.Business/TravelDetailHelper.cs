/*
 * Binds the generic CommonHelper base to TRAVELDETAIL and adds no members of its own.
 */
using TN.ComLib;
using TRAVEL.Model;

namespace TRAVEL.Business
{
    public class TravelDetailHelper : CommonHelper<TRAVELDETAIL>
    {
        
    }
}
