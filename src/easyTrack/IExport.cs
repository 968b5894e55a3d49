namespace easyTrack
{
    /// <summary>
    /// Implemented by screens that provide an export action.
    /// </summary>
    interface IExport
    {
        //Interface Function
        void Export();
    }
}
