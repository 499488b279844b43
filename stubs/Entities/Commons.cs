// Stand-in for the maker's entity library (namespace Entities.Commons): settings records kept by
// ConfigManager in a file (hence [Serializable]) and the value/name pair of a combo box.
using System;

namespace Entities.Commons
{
    [Serializable]
    public class BackupInfo
    {
        public string Dir { get; set; }
        public int DaySwap { get; set; }
        public int Hour { get; set; }
        public int Minute { get; set; }
    }

    [Serializable]
    public class WarrantyLogInfo
    {
        public string isWarrantyLog { get; set; }
    }

    /// <summary>A time unit shown in a combo box (Name shown, Value stored).</summary>
    public class DateEntity
    {
        public string Name { get; set; }
        public int Value { get; set; }
    }
}
