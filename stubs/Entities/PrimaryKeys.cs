// Stand-in for the maker's entity library (namespace Entities.PrimaryKeys): the two-part keys of
// the link rows (treatment template -> procedure, prescription template -> medicine).
namespace Entities.PrimaryKeys
{
    public class ExamineType_ParamActPK
    {
        public int ExamineTypeID { get; set; }
        public int ParamActID { get; set; }
    }

    public class ParamPrescription_MedicinePK
    {
        public int ParamPrescriptionID { get; set; }
        public int MedicineID { get; set; }
    }
}
