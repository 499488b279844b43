// Stand-in for the maker's entity library (namespace Entities): the records that the data
// services hand to the screens and take back. Plain classes with the members the module uses;
// a few link members (PatientEntity.Profession, ExaminationEntity.ExamineType,
// Act_MaterialsEntity.Materials) let the in-memory store tell which record uses which.
using System.Collections.Generic;
using Entities.PrimaryKeys;

namespace Entities
{
    public class EmployeeEntity
    {
        public int Id { get; set; }
    }

    public class ChairEntity
    {
        public int Id { get; set; }
        public string ChairIDCode { get; set; }
        public string ChairName { get; set; }
        public string Description { get; set; }
    }

    public class ClinicalRecordEntity
    {
        public int Id { get; set; }
        public string ClinicalRecordName { get; set; }
        public string Description { get; set; }
    }

    public class DiagnosisEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    /// <summary>Treatment template: its procedures (link rows) and an optional prescription template.</summary>
    public class ExamineTypeEntity
    {
        public ExamineTypeEntity()
        {
            FKExamineType_ParamAct = new List<ExamineType_ParamActEntity>();
        }

        public int Id { get; set; }
        public string ExamineTypeName { get; set; }
        public string Description { get; set; }
        public IList<ExamineType_ParamActEntity> FKExamineType_ParamAct { get; set; }
        public ParamPrescriptionEntity ParamPrescription { get; set; }
    }

    /// <summary>Link row: treatment template -> procedure.</summary>
    public class ExamineType_ParamActEntity
    {
        public ExamineType_ParamActPK Id { get; set; }
        public ParamActEntity ParamAct { get; set; }
    }

    public class ExpenseOtherEntity
    {
        public int Id { get; set; }
        public string ExpenseOtherName { get; set; }
        public string Description { get; set; }
    }

    public class ReceiveOtherEntity
    {
        public int Id { get; set; }
        public string ReceiveOtherName { get; set; }
        public string Description { get; set; }
    }

    public class InsuranceBranchEntity
    {
        public int Id { get; set; }
        public string Insurance_Branch_Name { get; set; }
        public string Insurance_Branch_Address { get; set; }
        public string Insurance_Branch_Tel { get; set; }
        public string Insurance_Branch_Fax { get; set; }
        public string Insurance_Branch_Email { get; set; }
        public string Insurance_Branch_Desc { get; set; }
    }

    public class MaterialsEntity
    {
        public int Id { get; set; }
        public string MaterialsName { get; set; }
        public string Description { get; set; }
        public string UnitType { get; set; }
        public decimal Price { get; set; }
    }

    public class MedicineEntity
    {
        public int Id { get; set; }
        public string MedicineCode { get; set; }
        public string MedicineName { get; set; }
        public string UnitType { get; set; }
        public decimal StorePrice { get; set; }
        public decimal SellPrice { get; set; }
        public string Country { get; set; }
        public int ServiceLife { get; set; }
        public int UnitLife { get; set; }
        public string UsesOfMedicine { get; set; }
    }

    /// <summary>Procedure (owned by the procedures screen; the store holds them in MemoryStore.ParamActs).</summary>
    public class ParamActEntity
    {
        public int Id { get; set; }
        public string ParamActCode { get; set; }
        public string ParamActName { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
    }

    /// <summary>Prescription template with its medicine rows.</summary>
    public class ParamPrescriptionEntity
    {
        public int Id { get; set; }
        public string ParamPrescriptionCode { get; set; }
        public string ParamPrescriptionName { get; set; }
        public string Description { get; set; }
        public int DoctorID { get; set; }
        public IList<ParamPrescription_MedicineEntity> FKtbParamPrescription_Medicine { get; set; }

        /// <summary>The object itself, for a ComboBox's ValueMember (ExamineParam).</summary>
        public ParamPrescriptionEntity entity { get { return this; } }
    }

    /// <summary>Link row: prescription template -> medicine, with quantity and directions.</summary>
    public class ParamPrescription_MedicineEntity
    {
        public ParamPrescription_MedicinePK Id { get; set; }
        public int ParamPrescriptionID { get; set; }
        public MedicineEntity Medicine { get; set; }
        public int Quantity { get; set; }
        public string DirectionsForUse { get; set; }
    }

    public class ProfessionEntity
    {
        public int Id { get; set; }
        public string ProfessionIDCode { get; set; }
        public string ProfessionName { get; set; }
        public string Description { get; set; }
    }

    public class RecommendedResourcesEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    /// <summary>Patient (another module's data): only the profession matters here.</summary>
    public class PatientEntity
    {
        public int Id { get; set; }
        public ProfessionEntity Profession { get; set; }
    }

    /// <summary>Examination (another module's data): the treatment template it used.</summary>
    public class ExaminationEntity
    {
        public int Id { get; set; }
        public ExamineTypeEntity ExamineType { get; set; }
    }

    /// <summary>Procedure-material link (another module's data): the material it uses.</summary>
    public class Act_MaterialsEntity
    {
        public int Id { get; set; }
        public MaterialsEntity Materials { get; set; }
    }

    /// <summary>A named setting kept in the database (CLINIC_INFO, SYSTEM_INFO).</summary>
    public class ConfigurationEntity
    {
        public string ConfigurationName { get; set; }
        public string ConfigurationValue { get; set; }
    }

    public class SupplierEntity
    {
        public int Id { get; set; }
        public string SupplierName { get; set; }
        public string Description { get; set; }
    }

    /// <summary>Procedure group (owned by the procedure groups screen).</summary>
    public class RelativeParamActEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public class NationalEntity
    {
        public int Id { get; set; }
        public string NationalName { get; set; }
    }

    /// <summary>Province or city, in a country.</summary>
    public class ProvinceEntity
    {
        public int Id { get; set; }
        public string ProvinceName { get; set; }
        public NationalEntity National { get; set; }
    }

    /// <summary>District, in a province or city.</summary>
    public class DistrictEntity
    {
        public int Id { get; set; }
        public string DistrictName { get; set; }
        public ProvinceEntity Province { get; set; }
    }
}
