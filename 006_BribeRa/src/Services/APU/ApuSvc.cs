/*
 * Holds an implementation of IApuSvc that adds no members.
 */
namespace BribeRa.Services.APU
{
    public class ApuSvc : IApuSvc
    {
    }
}
