// Stand-in for the maker's SupportLibrary (SupportLibrary.BackupData): the scheduled database backup.
// A plain stand-in that only records whether backup is enabled; it backs nothing up.
namespace SupportLibrary.BackupData
{
    public class BackupManager
    {
        private static readonly BackupManager instance = new BackupManager();

        public static BackupManager getBackupManager()
        {
            return instance;
        }

        public bool IsEnabled { get; private set; }

        public void Enable(bool enable)
        {
            IsEnabled = enable;
        }
    }
}
