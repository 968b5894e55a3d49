/*
 * Declares report printing, report exporting and form loading for implementing classes.
 */
namespace easyTrack
{
    interface IReport
    {
        //Interface Function
        void PrintReport();
        void ExportReport();
        void LoadForm();
    }
}
