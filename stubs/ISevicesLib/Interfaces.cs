// Stand-in for the maker's service-interface library (namespaces ISevicesLib and
// ISevicesLib.Factories): what the screens call to read and change data, and the factory that
// hands out the services. Here every service runs against the one in-memory store
// (MemoryStore.cs in this folder) instead of a data server.
using System.Collections.Generic;
using Entities;

namespace ISevicesLib
{
    /// <summary>Parameter data owned by this module (the settings tables).</summary>
    public interface IParamServices
    {
        IList<ChairEntity> SelectAllChair();
        void InsertChair(ChairEntity e);
        void UpdateChair(ChairEntity e);
        void DeleteChair(ChairEntity e);

        IList<ClinicalRecordEntity> SelectAllClinicalRecordEntity();
        IList<ClinicalRecordEntity> SelectClinicalRecordByName(string name);
        void InsertClinicalRecord(ClinicalRecordEntity e);
        void UpdateClinicalRecord(ClinicalRecordEntity e);
        void DeleteClinicalRecord(ClinicalRecordEntity e);

        ConfigurationEntity SelectConfigurationByName(string name);
        void InsertConfiguration(ConfigurationEntity e);
        void UpdateConfiguration(ConfigurationEntity e);

        IList<DiagnosisEntity> SelectAllDiagnosisEntity();
        IList<DiagnosisEntity> SelectDiagnosisByName(string name);
        void InsertDiagnosis(DiagnosisEntity e);
        void UpdateDiagnosis(DiagnosisEntity e);
        void DeleteDiagnosis(DiagnosisEntity e);

        IList<ExamineTypeEntity> SelectAllExamineType(bool flag);
        IList<ExamineTypeEntity> SelectExamineTypeByName(string name);
        IList<ExamineType_ParamActEntity> SelectAllExamineType_ParamAct();
        void InsertExamineType(ExamineTypeEntity e, IList<ExamineType_ParamActEntity> acts);
        void UpdateExamineType(ExamineTypeEntity e);
        void DeleteExamineType(ExamineTypeEntity e);

        IList<ExpenseOtherEntity> SelectAllExpenseOtherEntity();
        IList<ExpenseOtherEntity> SelectExpenseOtherByName(string name);
        void InsertExpenseOther(ExpenseOtherEntity e);
        void UpdateExpenseOther(ExpenseOtherEntity e);
        void DeleteExpenseOther(ExpenseOtherEntity e);

        IList<ReceiveOtherEntity> SelectAllReceiveOtherEntity();
        IList<ReceiveOtherEntity> SelectReceiveOtherByName(string name);
        void InsertReceiveOther(ReceiveOtherEntity e);
        void UpdateReceiveOther(ReceiveOtherEntity e);
        void DeleteReceiveOther(ReceiveOtherEntity e);

        IList<InsuranceBranchEntity> SelectAllInsuranceBranch();
        IList<InsuranceBranchEntity> SelectInsuranceBranchByName(string name);
        void InsertInsuranceBranch(InsuranceBranchEntity e);
        void UpdateInsuranceBranch(InsuranceBranchEntity e);
        void DeleteInsuranceBranch(InsuranceBranchEntity e);

        IList<MaterialsEntity> SelectAllParamMaterials();
        IList<MaterialsEntity> SelectParamMaterialByName(string name);
        void InsertParamMaterials(MaterialsEntity e);
        void UpdateParamMaterials(MaterialsEntity e);
        void DeleteParamMaterials(MaterialsEntity e);

        IList<MedicineEntity> SelectAllMedicine();
        IList<MedicineEntity> SelectMedicineRecordByName(string name);
        IList<MedicineEntity> SearchMedicine(string code, string name);
        void SaveMedicine(MedicineEntity e);
        void UpdateMedicine(MedicineEntity e);
        void DeleteMedicine(MedicineEntity e);

        IList<ParamActEntity> SelectAllParamAct();
        void InsertParamAct(ParamActEntity e);

        IList<ParamPrescriptionEntity> SelectAllParamPrescription(bool flag);
        IList<ParamPrescriptionEntity> SearchParamPrescription(string code, string name);
        IList<ParamPrescriptionEntity> SearchParamPrescriptionInExamineType(int paramPrescriptionId);
        void InsertParamPrescriptionWithParamPrescription_MedicineList(ParamPrescriptionEntity e, IList<ParamPrescription_MedicineEntity> medicines);
        void UpdateParamPrescription(ParamPrescriptionEntity e);
        void DeleteParamPrescription(ParamPrescriptionEntity e);
        IList<ParamPrescription_MedicineEntity> SelectParamPrescription_MedicineByParamPrescriptionID(int paramPrescriptionId);
        void InsertParamPrescription_Medicine(ParamPrescription_MedicineEntity e);
        void DeleteParamPrescription_Medicine(ParamPrescription_MedicineEntity e);

        IList<ProfessionEntity> SelectAllProfession();
        IList<ProfessionEntity> SelectProfessionByName(string name);
        void InsertProfession(ProfessionEntity e);
        void UpdateProfession(ProfessionEntity e);
        void DeleteProfession(ProfessionEntity e);

        IList<RecommendedResourcesEntity> SelectAllRecommendedResourcesEntity();
        IList<RecommendedResourcesEntity> SelectRecommendedResourcesByName(string name);
        void InsertRecommendedResources(RecommendedResourcesEntity e);
        void UpdateRecommendedResources(RecommendedResourcesEntity e);
        void DeleteRecommendedResources(RecommendedResourcesEntity e);

        IList<SupplierEntity> SelectAllSupplier();
        IList<SupplierEntity> SelectSupplierByName(string name);
        void InsertSupplier(SupplierEntity e);
        void UpdateSupplier(SupplierEntity e);
        void DeleteSupplier(SupplierEntity e);
        IList<ParamActEntity> SelectParamActByName(string name);
        void UpdateParamAct(ParamActEntity e);
        void DeleteParamAct(ParamActEntity e);

        IList<RelativeParamActEntity> SelectAllRelativeParamAct();
        IList<RelativeParamActEntity> SelectRelativeParamActByName(string name);
        void InsertRelativeParamAct(RelativeParamActEntity e);
        void UpdateRelativeParamAct(RelativeParamActEntity e);
        void DeleteRelativeParamAct(RelativeParamActEntity e);
        IList<NationalEntity> SelectAllNational();
        IList<NationalEntity> SelectNationalByName(string name);
        void InsertNational(NationalEntity e);
        void UpdateNational(NationalEntity e);
        void DeleteNational(NationalEntity e);

        IList<ProvinceEntity> SelectAllProvince();
        IList<ProvinceEntity> SelectProvinceByName(string name);
        void InsertProvince(ProvinceEntity e);
        void UpdateProvince(ProvinceEntity e);
        void DeleteProvince(ProvinceEntity e);

        IList<DistrictEntity> SelectAllDistrict();
        IList<DistrictEntity> SelectDistrictByName(string name);
        void InsertDistrict(DistrictEntity e);
        void UpdateDistrict(DistrictEntity e);
        void DeleteDistrict(DistrictEntity e);
    }

    /// <summary>Business data of other modules that this module reads.</summary>
    public interface IBusinessServices
    {
        IList<Act_MaterialsEntity> SelectAllAct_MaterialsByIdMaterial(int materialId);
        IList<PatientEntity> SelectAllPatient(bool flag);
        EmployeeEntity SelectEmployeeById(int id);
        IList<ExaminationEntity> SelectExaminationByExamineType(ExamineTypeEntity e);
    }

    /// <summary>Access rights; the module only creates it.</summary>
    public interface IPermissionServices
    {
    }
}

namespace ISevicesLib.Factories
{
    /// <summary>Hands out the services; one factory for the process.</summary>
    public abstract class AbstractServiceFactory
    {
        private static readonly AbstractServiceFactory factory = new MemoryServiceFactory();

        public static AbstractServiceFactory getServiceFactory()
        {
            return factory;
        }

        public abstract IParamServices CreateParamServices();
        public abstract IBusinessServices CreateBusinessServices();
        public abstract IPermissionServices CreatePermissionServices();
    }
}
