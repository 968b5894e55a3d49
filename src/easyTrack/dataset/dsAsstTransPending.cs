/*
 * Declares an empty dataset class with a private, empty nested table class.
 */
namespace easyTrack.dataset {
    
    
    public class DsAsstTransPending {

        public DsAsstTransPending() {
        }

        private class DtTransPendingDataTable {

            public DtTransPendingDataTable() {
            }
        }
    }
}
