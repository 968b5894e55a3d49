/*
 * Declares dsdper in easyTrack.dataset as a class with no members.
 */
namespace easyTrack.dataset
{
    public class dsdper
    {
    }
}
