// Stand-in for the maker's shared-variables library (namespace CommonVariables): the clinic's
// details that the host keeps for the session. EnvironmentVars.Clinic holds them (a test or the
// host may replace it); getClinicInfo() hands out a copy.
namespace CommonVariables
{
    public class ClinicInfoEntity
    {
        public string ClinicName { get; set; }
        public string Address { get; set; }
        public string PhoneNumber { get; set; }
        public string Fax { get; set; }
    }

    public static class EnvironmentVars
    {
        /// <summary>The clinic of this installation.</summary>
        public static ClinicInfoEntity Clinic = new ClinicInfoEntity
        {
            ClinicName = "Phòng khám Nha khoa",
            Address = "1 Đường Lê Lợi, Quận 1, TP. Hồ Chí Minh",
            PhoneNumber = "028 3822 0000",
            Fax = "028 3822 0001"
        };

        public static ClinicInfoEntity getClinicInfo()
        {
            ClinicInfoEntity c = Clinic;
            if (c == null) return null;
            return new ClinicInfoEntity { ClinicName = c.ClinicName, Address = c.Address, PhoneNumber = c.PhoneNumber, Fax = c.Fax };
        }
    }
}
