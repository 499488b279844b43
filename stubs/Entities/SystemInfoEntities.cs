// Stand-in for the maker's entity library (namespace Entities.SystemInfoEntities): the clinic,
// database and system records of the system settings screen. ClinicEntity and SystemInfoEntity
// turn into the text stored as a ConfigurationEntity value and back.
using System;

namespace Entities.SystemInfoEntities
{
    public class ClinicEntity
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }

        /// <summary>The text stored as the CLINIC_INFO configuration value: the four fields, one a line.</summary>
        public override string ToString()
        {
            return string.Join("\n", Name, Address, Phone, Fax);
        }
    }

    /// <summary>
    /// Database connection settings, kept by ConfigManager under DB_INFO. Opaque to the module;
    /// the DBConfiguration panel shows and edits its string properties.
    /// </summary>
    [Serializable]
    public class DBInfoEntity
    {
        public string Server { get; set; }
        public string Database { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    /// <summary>System settings stored as the SYSTEM_INFO configuration value.</summary>
    public class SystemInfoEntity
    {
        private string value;

        /// <summary>Reads a stored SYSTEM_INFO value; null when there is none.</summary>
        public static SystemInfoEntity Convert(string value)
        {
            if (string.IsNullOrEmpty(value)) return null;
            return new SystemInfoEntity { value = value };
        }

        public override string ToString()
        {
            return value ?? "";
        }
    }
}
