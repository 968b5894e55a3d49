/*
 * Declares nine form actions, from loading and new data through saving, deleting, cloning and
 * editing.
 */
namespace easyTrack
{
    interface IAction
    {
        //Interface Function
        void LoadForm();
        void NewData();
        void LoadGrid();
        void ResetForm();
        void SaveData();
        void DeleteData();
        void SelectData();
        void CloneData();
        void EditData();
    }
}
