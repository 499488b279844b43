// Stand-in for the maker's data services (ISevicesLib): IParamServices, IBusinessServices and
// IPermissionServices, all answered by the in-memory store of MemoryStore.cs. Reads return copies
// in ascending Id order; changes follow MemoryStore's rules (next free Id, CommonException on a
// duplicate, a missing record or a record still in use; monitor event after success).
using System.Collections.Generic;
using System.Linq;
using Entities;
using Monitors;
using S = ISevicesLib.MemoryStore;

namespace ISevicesLib
{
    internal sealed class MemoryServices : IParamServices, IBusinessServices, IPermissionServices
    {
        // ---- chairs ----
        public IList<ChairEntity> SelectAllChair() { return S.Read(() => S.Chairs.Sorted()); }
        public void InsertChair(ChairEntity e) { S.Change(ChangeKind.Insert, () => S.Chairs.Add(e)); }
        public void UpdateChair(ChairEntity e) { S.Change(ChangeKind.Update, () => S.Chairs.Replace(e)); }
        public void DeleteChair(ChairEntity e) { S.Change(ChangeKind.Delete, () => S.Chairs.Remove(e)); }

        // ---- medical history (clinical records) ----
        public IList<ClinicalRecordEntity> SelectAllClinicalRecordEntity() { return S.Read(() => S.ClinicalRecords.Sorted()); }
        public IList<ClinicalRecordEntity> SelectClinicalRecordByName(string name) { return S.Read(() => S.ClinicalRecords.Sorted().Where(r => S.Matches(r.ClinicalRecordName, name))); }
        public void InsertClinicalRecord(ClinicalRecordEntity e) { S.Change(ChangeKind.Insert, () => S.ClinicalRecords.Add(e)); }
        public void UpdateClinicalRecord(ClinicalRecordEntity e) { S.Change(ChangeKind.Update, () => S.ClinicalRecords.Replace(e)); }
        public void DeleteClinicalRecord(ClinicalRecordEntity e) { S.Change(ChangeKind.Delete, () => S.ClinicalRecords.Remove(e)); }

        // ---- configurations, keyed by name ----
        public ConfigurationEntity SelectConfigurationByName(string name)
        {
            return S.Read(() => S.Configurations.Where(c => c.ConfigurationName == name)).FirstOrDefault();
        }

        public void InsertConfiguration(ConfigurationEntity e)
        {
            lock (S.Sync)
            {
                if (string.IsNullOrEmpty(e.ConfigurationName)) throw new AppcationExceptions.CommonException("Cấu hình phải có tên.");
                if (S.Configurations.Any(c => c.ConfigurationName == e.ConfigurationName)) throw S.Duplicate("cấu hình", e.ConfigurationName);
                S.Configurations.Add(S.Copy(e));
            }
        }

        public void UpdateConfiguration(ConfigurationEntity e)
        {
            lock (S.Sync)
            {
                int index = S.Configurations.FindIndex(c => c.ConfigurationName == e.ConfigurationName);
                if (index < 0) throw S.Missing("cấu hình", e.ConfigurationName);
                S.Configurations[index] = S.Copy(e);
            }
        }

        // ---- diagnoses ----
        public IList<DiagnosisEntity> SelectAllDiagnosisEntity() { return S.Read(() => S.Diagnoses.Sorted()); }
        public IList<DiagnosisEntity> SelectDiagnosisByName(string name) { return S.Read(() => S.Diagnoses.Sorted().Where(r => S.Matches(r.Name, name))); }
        public void InsertDiagnosis(DiagnosisEntity e) { S.Change(ChangeKind.Insert, () => S.Diagnoses.Add(e)); }
        public void UpdateDiagnosis(DiagnosisEntity e) { S.Change(ChangeKind.Update, () => S.Diagnoses.Replace(e)); }
        public void DeleteDiagnosis(DiagnosisEntity e) { S.Change(ChangeKind.Delete, () => S.Diagnoses.Remove(e)); }

        // ---- treatment templates (examine types) with their procedures and prescription template ----
        /// <summary>The flag does not change the result: every template comes with its procedures and prescription.</summary>
        public IList<ExamineTypeEntity> SelectAllExamineType(bool flag) { return S.Read(() => S.ExamineTypes.Sorted(), S.FillExamineType); }
        public IList<ExamineTypeEntity> SelectExamineTypeByName(string name) { return S.Read(() => S.ExamineTypes.Sorted().Where(r => S.Matches(r.ExamineTypeName, name)), S.FillExamineType); }

        public IList<ExamineType_ParamActEntity> SelectAllExamineType_ParamAct()
        {
            return S.Read(() => S.ExamineTypes.Sorted().SelectMany(t => t.FKExamineType_ParamAct), S.FillActLink);
        }

        /// <summary>The rows of acts become the template's procedures; Id, keys and rows are written back to the caller's objects.</summary>
        public void InsertExamineType(ExamineTypeEntity e, IList<ExamineType_ParamActEntity> acts)
        {
            lock (S.Sync)
            {
                ExamineTypeEntity row = S.ExamineTypes.Add(e, r =>
                {
                    r.FKExamineType_ParamAct = S.StoredActLinks(r.Id, acts);
                    r.ParamPrescription = S.PrescriptionRef(r.ParamPrescription);
                });
                e.FKExamineType_ParamAct = S.FillExamineType(S.Copy(row)).FKExamineType_ParamAct;
            }
        }

        /// <summary>Stores the template's fields, its prescription template and its procedure rows as given.</summary>
        public void UpdateExamineType(ExamineTypeEntity e)
        {
            lock (S.Sync)
            {
                S.ExamineTypes.Replace(e, (r, old) =>
                {
                    r.FKExamineType_ParamAct = S.StoredActLinks(r.Id, e.FKExamineType_ParamAct);
                    r.ParamPrescription = S.PrescriptionRef(r.ParamPrescription);
                });
            }
        }

        /// <summary>Refused while an examination uses the template; its procedure rows go with it.</summary>
        public void DeleteExamineType(ExamineTypeEntity e)
        {
            lock (S.Sync)
            {
                S.ExamineTypes.Remove(e, r => S.Examinations.Any(x => x != null && x.ExamineType != null && x.ExamineType.Id == r.Id) ? "phiếu khám" : null);
            }
        }

        // ---- other expenses and other receipts ----
        public IList<ExpenseOtherEntity> SelectAllExpenseOtherEntity() { return S.Read(() => S.ExpenseOthers.Sorted()); }
        public IList<ExpenseOtherEntity> SelectExpenseOtherByName(string name) { return S.Read(() => S.ExpenseOthers.Sorted().Where(r => S.Matches(r.ExpenseOtherName, name))); }
        public void InsertExpenseOther(ExpenseOtherEntity e) { S.Change(ChangeKind.Insert, () => S.ExpenseOthers.Add(e)); }
        public void UpdateExpenseOther(ExpenseOtherEntity e) { S.Change(ChangeKind.Update, () => S.ExpenseOthers.Replace(e)); }
        public void DeleteExpenseOther(ExpenseOtherEntity e) { S.Change(ChangeKind.Delete, () => S.ExpenseOthers.Remove(e)); }

        public IList<ReceiveOtherEntity> SelectAllReceiveOtherEntity() { return S.Read(() => S.ReceiveOthers.Sorted()); }
        public IList<ReceiveOtherEntity> SelectReceiveOtherByName(string name) { return S.Read(() => S.ReceiveOthers.Sorted().Where(r => S.Matches(r.ReceiveOtherName, name))); }
        public void InsertReceiveOther(ReceiveOtherEntity e) { S.Change(ChangeKind.Insert, () => S.ReceiveOthers.Add(e)); }
        public void UpdateReceiveOther(ReceiveOtherEntity e) { S.Change(ChangeKind.Update, () => S.ReceiveOthers.Replace(e)); }
        public void DeleteReceiveOther(ReceiveOtherEntity e) { S.Change(ChangeKind.Delete, () => S.ReceiveOthers.Remove(e)); }

        // ---- insurance branches ----
        public IList<InsuranceBranchEntity> SelectAllInsuranceBranch() { return S.Read(() => S.InsuranceBranches.Sorted()); }
        public IList<InsuranceBranchEntity> SelectInsuranceBranchByName(string name) { return S.Read(() => S.InsuranceBranches.Sorted().Where(r => S.Matches(r.Insurance_Branch_Name, name))); }
        public void InsertInsuranceBranch(InsuranceBranchEntity e) { S.Change(ChangeKind.Insert, () => S.InsuranceBranches.Add(e)); }
        public void UpdateInsuranceBranch(InsuranceBranchEntity e) { S.Change(ChangeKind.Update, () => S.InsuranceBranches.Replace(e)); }
        public void DeleteInsuranceBranch(InsuranceBranchEntity e) { S.Change(ChangeKind.Delete, () => S.InsuranceBranches.Remove(e)); }

        // ---- materials ----
        public IList<MaterialsEntity> SelectAllParamMaterials() { return S.Read(() => S.Materials.Sorted()); }
        public IList<MaterialsEntity> SelectParamMaterialByName(string name) { return S.Read(() => S.Materials.Sorted().Where(r => S.Matches(r.MaterialsName, name))); }
        public void InsertParamMaterials(MaterialsEntity e) { S.Change(ChangeKind.Insert, () => S.Materials.Add(e)); }
        public void UpdateParamMaterials(MaterialsEntity e) { S.Change(ChangeKind.Update, () => S.Materials.Replace(e)); }

        /// <summary>Refused while a procedure uses the material.</summary>
        public void DeleteParamMaterials(MaterialsEntity e)
        {
            S.Change(ChangeKind.Delete, () => S.Materials.Remove(e,
                r => S.ActMaterials.Any(x => x != null && x.Materials != null && x.Materials.Id == r.Id) ? "thủ thuật" : null));
        }

        // ---- medicines (no monitor event) ----
        public IList<MedicineEntity> SelectAllMedicine() { return S.Read(() => S.Medicines.Sorted()); }
        public IList<MedicineEntity> SelectMedicineRecordByName(string name) { return S.Read(() => S.Medicines.Sorted().Where(r => S.Matches(r.MedicineName, name))); }

        public IList<MedicineEntity> SearchMedicine(string code, string name)
        {
            return S.Read(() => S.Medicines.Sorted().Where(r => S.Matches(r.MedicineCode, code) && S.Matches(r.MedicineName, name)));
        }

        public void SaveMedicine(MedicineEntity e) { lock (S.Sync) S.Medicines.Add(e); }
        public void UpdateMedicine(MedicineEntity e) { lock (S.Sync) S.Medicines.Replace(e); }

        /// <summary>Refused while a prescription template holds the medicine.</summary>
        public void DeleteMedicine(MedicineEntity e)
        {
            lock (S.Sync)
            {
                S.Medicines.Remove(e, r => S.Prescriptions.Rows.Any(p => p.FKtbParamPrescription_Medicine.Any(l => l.Id.MedicineID == r.Id)) ? "mẫu đơn thuốc" : null);
            }
        }

        // ---- procedures ----
        public IList<ParamActEntity> SelectAllParamAct() { return S.Read(() => S.ParamActs.Sorted()); }
        public void InsertParamAct(ParamActEntity e) { S.Change(ChangeKind.Insert, () => S.ParamActs.Add(e)); }

        // ---- prescription templates with their medicine rows ----
        /// <summary>The flag does not change the result: every template comes with its medicine rows.</summary>
        public IList<ParamPrescriptionEntity> SelectAllParamPrescription(bool flag) { return S.Read(() => S.Prescriptions.Sorted(), S.FillPrescription); }

        public IList<ParamPrescriptionEntity> SearchParamPrescription(string code, string name)
        {
            return S.Read(() => S.Prescriptions.Sorted().Where(r => S.Matches(r.ParamPrescriptionCode, code) && S.Matches(r.ParamPrescriptionName, name)), S.FillPrescription);
        }

        /// <summary>The template of that Id if a treatment template uses it, else an empty list.</summary>
        public IList<ParamPrescriptionEntity> SearchParamPrescriptionInExamineType(int paramPrescriptionId)
        {
            return S.Read(() => S.Prescriptions.Sorted().Where(p => p.Id == paramPrescriptionId
                && S.ExamineTypes.Rows.Any(t => t.ParamPrescription != null && t.ParamPrescription.Id == p.Id)), S.FillPrescription);
        }

        /// <summary>The rows of medicines become the template's medicine rows; Id and row keys are written back to the caller's objects.</summary>
        public void InsertParamPrescriptionWithParamPrescription_MedicineList(ParamPrescriptionEntity e, IList<ParamPrescription_MedicineEntity> medicines)
        {
            S.Change(ChangeKind.Insert, () => S.Prescriptions.Add(e,
                r => r.FKtbParamPrescription_Medicine = S.StoredMedicineLinks(r.Id, medicines)), S.FillPrescription);
        }

        /// <summary>Stores the template's fields; its medicine rows are replaced by the given ones, or kept when none (null) are given.</summary>
        public void UpdateParamPrescription(ParamPrescriptionEntity e)
        {
            S.Change(ChangeKind.Update, () => S.Prescriptions.Replace(e, (r, old) =>
                r.FKtbParamPrescription_Medicine = e.FKtbParamPrescription_Medicine == null
                    ? old.FKtbParamPrescription_Medicine
                    : S.StoredMedicineLinks(r.Id, e.FKtbParamPrescription_Medicine)), S.FillPrescription);
        }

        /// <summary>Refused while a treatment template uses the prescription template; its medicine rows go with it.</summary>
        public void DeleteParamPrescription(ParamPrescriptionEntity e)
        {
            S.Change(ChangeKind.Delete, () => S.Prescriptions.Remove(e,
                r => S.ExamineTypes.Rows.Any(t => t.ParamPrescription != null && t.ParamPrescription.Id == r.Id) ? "kiểu khám" : null), S.FillPrescription);
        }

        public IList<ParamPrescription_MedicineEntity> SelectParamPrescription_MedicineByParamPrescriptionID(int paramPrescriptionId)
        {
            return S.Read(() =>
            {
                ParamPrescriptionEntity p = S.Prescriptions.Find(paramPrescriptionId);
                return p == null ? Enumerable.Empty<ParamPrescription_MedicineEntity>() : p.FKtbParamPrescription_Medicine;
            }, S.FillMedicineLink);
        }

        /// <summary>Adds one medicine row to an existing template (no monitor event).</summary>
        public void InsertParamPrescription_Medicine(ParamPrescription_MedicineEntity e)
        {
            lock (S.Sync)
            {
                int prescriptionId = S.PrescriptionIdOf(e);
                ParamPrescriptionEntity p = S.Prescriptions.Find(prescriptionId);
                if (p == null) throw S.Missing(S.Prescriptions.What, prescriptionId);
                p.FKtbParamPrescription_Medicine = S.StoredMedicineLinks(prescriptionId,
                    S.Copy(p.FKtbParamPrescription_Medicine).Concat(new[] { e }));
            }
        }

        /// <summary>Removes one medicine row of a template (no monitor event).</summary>
        public void DeleteParamPrescription_Medicine(ParamPrescription_MedicineEntity e)
        {
            lock (S.Sync)
            {
                int prescriptionId = S.PrescriptionIdOf(e);
                int medicineId = S.MedicineIdOf(e);
                ParamPrescriptionEntity p = S.Prescriptions.Find(prescriptionId);
                ParamPrescription_MedicineEntity row = p == null ? null
                    : p.FKtbParamPrescription_Medicine.FirstOrDefault(l => l.Id.MedicineID == medicineId);
                if (row == null) throw S.Missing("thuốc trong mẫu đơn " + prescriptionId, medicineId);
                p.FKtbParamPrescription_Medicine.Remove(row);
            }
        }

        // ---- professions ----
        public IList<ProfessionEntity> SelectAllProfession() { return S.Read(() => S.Professions.Sorted()); }
        public IList<ProfessionEntity> SelectProfessionByName(string name) { return S.Read(() => S.Professions.Sorted().Where(r => S.Matches(r.ProfessionName, name))); }
        public void InsertProfession(ProfessionEntity e) { S.Change(ChangeKind.Insert, () => S.Professions.Add(e)); }
        public void UpdateProfession(ProfessionEntity e) { S.Change(ChangeKind.Update, () => S.Professions.Replace(e)); }

        /// <summary>Refused while a patient has the profession.</summary>
        public void DeleteProfession(ProfessionEntity e)
        {
            S.Change(ChangeKind.Delete, () => S.Professions.Remove(e,
                r => S.Patients.Any(x => x != null && x.Profession != null && x.Profession.Id == r.Id) ? "bệnh nhân" : null));
        }

        // ---- recommended resources (how patients heard of the clinic) ----
        public IList<RecommendedResourcesEntity> SelectAllRecommendedResourcesEntity() { return S.Read(() => S.RecommendedResources.Sorted()); }
        public IList<RecommendedResourcesEntity> SelectRecommendedResourcesByName(string name) { return S.Read(() => S.RecommendedResources.Sorted().Where(r => S.Matches(r.Name, name))); }
        public void InsertRecommendedResources(RecommendedResourcesEntity e) { S.Change(ChangeKind.Insert, () => S.RecommendedResources.Add(e)); }
        public void UpdateRecommendedResources(RecommendedResourcesEntity e) { S.Change(ChangeKind.Update, () => S.RecommendedResources.Replace(e)); }
        public void DeleteRecommendedResources(RecommendedResourcesEntity e) { S.Change(ChangeKind.Delete, () => S.RecommendedResources.Remove(e)); }

        // ---- IBusinessServices: other modules' data ----
        public IList<Act_MaterialsEntity> SelectAllAct_MaterialsByIdMaterial(int materialId)
        {
            return S.Read(() => S.ById(S.ActMaterials, x => x.Id).Where(x => x.Materials != null && x.Materials.Id == materialId));
        }

        /// <summary>Every patient; the flag does not change the result.</summary>
        public IList<PatientEntity> SelectAllPatient(bool flag) { return S.Read(() => S.ById(S.Patients, x => x.Id)); }

        /// <summary>The employee with that Id, or null.</summary>
        public EmployeeEntity SelectEmployeeById(int id) { return S.Read(() => S.Employees.Where(x => x != null && x.Id == id)).FirstOrDefault(); }

        public IList<ExaminationEntity> SelectExaminationByExamineType(ExamineTypeEntity e)
        {
            return S.Read(() => S.ById(S.Examinations, x => x.Id).Where(x => e != null && x.ExamineType != null && x.ExamineType.Id == e.Id));
        }

        // ---- suppliers ----
        public IList<SupplierEntity> SelectAllSupplier() { return S.Read(() => S.Suppliers.Sorted()); }
        public IList<SupplierEntity> SelectSupplierByName(string name) { return S.Read(() => S.Suppliers.Sorted().Where(r => S.Matches(r.SupplierName, name))); }
        public void InsertSupplier(SupplierEntity e) { S.Change(ChangeKind.Insert, () => S.Suppliers.Add(e)); }
        public void UpdateSupplier(SupplierEntity e) { S.Change(ChangeKind.Update, () => S.Suppliers.Replace(e)); }
        public void DeleteSupplier(SupplierEntity e) { S.Change(ChangeKind.Delete, () => S.Suppliers.Remove(e)); }
        // ---- procedures: search, update, delete ----
        public IList<ParamActEntity> SelectParamActByName(string name) { return S.Read(() => S.ParamActs.Sorted().Where(r => S.Matches(r.ParamActName, name))); }
        public void UpdateParamAct(ParamActEntity e) { S.Change(ChangeKind.Update, () => S.ParamActs.Replace(e)); }

        /// <summary>Refused while a treatment template uses the procedure.</summary>
        public void DeleteParamAct(ParamActEntity e)
        {
            S.Change(ChangeKind.Delete, () => S.ParamActs.Remove(e,
                r => S.ExamineTypes.Rows.Any(t => t.FKExamineType_ParamAct.Any(l => l.Id.ParamActID == r.Id)) ? "kiểu khám" : null));
        }

        // ---- procedure groups ----
        public IList<RelativeParamActEntity> SelectAllRelativeParamAct() { return S.Read(() => S.RelativeParamActs.Sorted()); }
        public IList<RelativeParamActEntity> SelectRelativeParamActByName(string name) { return S.Read(() => S.RelativeParamActs.Sorted().Where(r => S.Matches(r.Name, name))); }
        public void InsertRelativeParamAct(RelativeParamActEntity e) { S.Change(ChangeKind.Insert, () => S.RelativeParamActs.Add(e)); }
        public void UpdateRelativeParamAct(RelativeParamActEntity e) { S.Change(ChangeKind.Update, () => S.RelativeParamActs.Replace(e)); }
        public void DeleteRelativeParamAct(RelativeParamActEntity e) { S.Change(ChangeKind.Delete, () => S.RelativeParamActs.Remove(e)); }
        // ---- countries ----
        public IList<NationalEntity> SelectAllNational() { return S.Read(() => S.Nationals.Sorted()); }
        public IList<NationalEntity> SelectNationalByName(string name) { return S.Read(() => S.Nationals.Sorted().Where(r => S.Matches(r.NationalName, name))); }
        public void InsertNational(NationalEntity e) { S.Change(ChangeKind.Insert, () => S.Nationals.Add(e)); }
        public void UpdateNational(NationalEntity e) { S.Change(ChangeKind.Update, () => S.Nationals.Replace(e)); }

        /// <summary>Refused while a province is in the country.</summary>
        public void DeleteNational(NationalEntity e)
        {
            S.Change(ChangeKind.Delete, () => S.Nationals.Remove(e,
                r => S.Provinces.Rows.Any(x => x.National.Id == r.Id) ? "tỉnh/thành phố" : null));
        }

        // ---- provinces and cities, each in an existing country ----
        public IList<ProvinceEntity> SelectAllProvince() { return S.Read(() => S.Provinces.Sorted(), S.FillProvince); }
        public IList<ProvinceEntity> SelectProvinceByName(string name) { return S.Read(() => S.Provinces.Sorted().Where(r => S.Matches(r.ProvinceName, name)), S.FillProvince); }
        public void InsertProvince(ProvinceEntity e) { S.Change(ChangeKind.Insert, () => S.Provinces.Add(e, r => r.National = S.NationalRef(r.National)), S.FillProvince); }
        public void UpdateProvince(ProvinceEntity e) { S.Change(ChangeKind.Update, () => S.Provinces.Replace(e, (r, old) => r.National = S.NationalRef(r.National)), S.FillProvince); }

        /// <summary>Refused while a district is in the province.</summary>
        public void DeleteProvince(ProvinceEntity e)
        {
            S.Change(ChangeKind.Delete, () => S.Provinces.Remove(e,
                r => S.Districts.Rows.Any(x => x.Province.Id == r.Id) ? "quận/huyện" : null), S.FillProvince);
        }

        // ---- districts, each in an existing province ----
        public IList<DistrictEntity> SelectAllDistrict() { return S.Read(() => S.Districts.Sorted(), S.FillDistrict); }
        public IList<DistrictEntity> SelectDistrictByName(string name) { return S.Read(() => S.Districts.Sorted().Where(r => S.Matches(r.DistrictName, name)), S.FillDistrict); }
        public void InsertDistrict(DistrictEntity e) { S.Change(ChangeKind.Insert, () => S.Districts.Add(e, r => r.Province = S.ProvinceRef(r.Province)), S.FillDistrict); }
        public void UpdateDistrict(DistrictEntity e) { S.Change(ChangeKind.Update, () => S.Districts.Replace(e, (r, old) => r.Province = S.ProvinceRef(r.Province)), S.FillDistrict); }
        public void DeleteDistrict(DistrictEntity e) { S.Change(ChangeKind.Delete, () => S.Districts.Remove(e), S.FillDistrict); }
    }
}
