/*
 * Holds an empty class whose only member is a do-nothing constructor.
 */
namespace easyTrack.dataset
{
    public class DsAssetMaintenance
    {
        public DsAssetMaintenance()
        {

        }

    }


}
