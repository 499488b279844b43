// Stand-in for the maker's data server behind ISevicesLib: one in-memory store for the process,
// reached through the services of AbstractServiceFactory. It acts as a database would: reads
// return copies in ascending Id order, an insert with Id 0 gets the next free Id (written back to
// the caller's object), a duplicate Id, a missing record or deleting a record that another one
// uses throws CommonException, and each successful change of a record kind that has a monitor
// event raises it (Monitors.ClientMonitor) on the calling thread with a copy of the stored record.
// Data of other modules (patients, examinations, procedure-material links, employees)
// are public lists that tests fill; Clear() empties everything before a test.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AppcationExceptions;
using Entities;
using Entities.PrimaryKeys;
using ISevicesLib.Factories;
using Monitors;

namespace ISevicesLib
{
    public static class MemoryStore
    {
        /// <summary>Id of the employee record of the host's signed-in user.</summary>
        public const int SignedInEmployeeId = 1;

        // Data of other modules, read here and used as foreign keys.
        public static readonly List<PatientEntity> Patients = new List<PatientEntity>();
        public static readonly List<ExaminationEntity> Examinations = new List<ExaminationEntity>();
        public static readonly List<Act_MaterialsEntity> ActMaterials = new List<Act_MaterialsEntity>();
        public static readonly List<EmployeeEntity> Employees = new List<EmployeeEntity>();

        // This module's tables.
        internal static readonly Table<ChairEntity> Chairs = new Table<ChairEntity>("ghế", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<ClinicalRecordEntity> ClinicalRecords = new Table<ClinicalRecordEntity>("tiền sử bệnh", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<DiagnosisEntity> Diagnoses = new Table<DiagnosisEntity>("chẩn đoán", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<ExamineTypeEntity> ExamineTypes = new Table<ExamineTypeEntity>("kiểu khám", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<ExpenseOtherEntity> ExpenseOthers = new Table<ExpenseOtherEntity>("khoản chi khác", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<ReceiveOtherEntity> ReceiveOthers = new Table<ReceiveOtherEntity>("khoản thu khác", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<InsuranceBranchEntity> InsuranceBranches = new Table<InsuranceBranchEntity>("chi nhánh bảo hiểm", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<MaterialsEntity> Materials = new Table<MaterialsEntity>("vật liệu", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<MedicineEntity> Medicines = new Table<MedicineEntity>("thuốc", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<ParamPrescriptionEntity> Prescriptions = new Table<ParamPrescriptionEntity>("mẫu đơn thuốc", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<ParamActEntity> ParamActs = new Table<ParamActEntity>("thủ thuật", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<ProfessionEntity> Professions = new Table<ProfessionEntity>("nghề nghiệp", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<RecommendedResourcesEntity> RecommendedResources = new Table<RecommendedResourcesEntity>("nguồn giới thiệu", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<SupplierEntity> Suppliers = new Table<SupplierEntity>("nhà cung cấp", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<RelativeParamActEntity> RelativeParamActs = new Table<RelativeParamActEntity>("họ thủ thuật", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<NationalEntity> Nationals = new Table<NationalEntity>("quốc gia", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<ProvinceEntity> Provinces = new Table<ProvinceEntity>("tỉnh/thành phố", e => e.Id, (e, id) => e.Id = id);
        internal static readonly Table<DistrictEntity> Districts = new Table<DistrictEntity>("quận/huyện", e => e.Id, (e, id) => e.Id = id);
        internal static readonly List<ConfigurationEntity> Configurations = new List<ConfigurationEntity>();

        internal static readonly object Sync = new object();

        static MemoryStore()
        {
            Clear();
        }

        /// <summary>Empties every table and list, then puts back the signed-in user's employee record.</summary>
        public static void Clear()
        {
            lock (Sync)
            {
                Patients.Clear();
                Examinations.Clear();
                ActMaterials.Clear();
                Employees.Clear();
                Chairs.Rows.Clear();
                ClinicalRecords.Rows.Clear();
                Diagnoses.Rows.Clear();
                ExamineTypes.Rows.Clear();
                ExpenseOthers.Rows.Clear();
                ReceiveOthers.Rows.Clear();
                InsuranceBranches.Rows.Clear();
                Materials.Rows.Clear();
                Medicines.Rows.Clear();
                Prescriptions.Rows.Clear();
                ParamActs.Rows.Clear();
                Professions.Rows.Clear();
                RecommendedResources.Rows.Clear();
                RelativeParamActs.Rows.Clear();
                Configurations.Clear();
                Suppliers.Rows.Clear();
                Nationals.Rows.Clear();
                Provinces.Rows.Clear();
                Districts.Rows.Clear();
                Employees.Add(new EmployeeEntity { Id = SignedInEmployeeId });
            }
        }

        // ---- helpers shared by the services ----

        /// <summary>Copies of the rows (optionally completed by fill), in a new mutable list.</summary>
        internal static List<T> Read<T>(Func<IEnumerable<T>> rows, Func<T, T> fill = null) where T : class
        {
            lock (Sync)
            {
                List<T> result = new List<T>();
                foreach (T row in rows())
                {
                    T copy = Copy(row);
                    result.Add(fill == null ? copy : fill(copy));
                }
                return result;
            }
        }

        /// <summary>Runs a change under the lock, then raises the monitor event with a copy of the stored record.</summary>
        internal static void Change<T>(ChangeKind kind, Func<T> change, Func<T, T> fill = null) where T : class
        {
            T copy;
            lock (Sync)
            {
                copy = Copy(change());
                if (fill != null) copy = fill(copy);
            }
            ClientMonitor.Instance.Raise(kind, copy);
        }

        internal static bool Matches(string value, string text)
        {
            if (string.IsNullOrEmpty(text)) return true;
            return value != null && value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        internal static IEnumerable<T> ById<T>(IEnumerable<T> rows, Func<T, int> id)
        {
            return rows.Where(r => r != null).OrderBy(id);
        }

        internal static CommonException Missing(string what, object id)
        {
            return new CommonException("Không tìm thấy " + what + " có mã số " + id + " trong cơ sở dữ liệu.");
        }

        internal static CommonException Duplicate(string what, object id)
        {
            return new CommonException("Đã có " + what + " mang mã số " + id + " trong cơ sở dữ liệu.");
        }

        internal static CommonException InUse(string what, string user)
        {
            return new CommonException("Không thể xóa " + what + " này vì " + user + " đang sử dụng.");
        }

        /// <summary>
        /// Deep copy of an entity: every public read-write property, entity references and lists
        /// copied too, so that changing a returned object never changes the store.
        /// </summary>
        internal static T Copy<T>(T source) where T : class
        {
            return (T)CopyObject(source);
        }

        private static object CopyObject(object source)
        {
            if (source == null) return null;
            Type type = source.GetType();
            if (type.IsValueType || source is string) return source;
            IList list = source as IList;
            if (list != null)
            {
                Type item = type.IsArray ? type.GetElementType()
                    : type.GetInterfaces().Concat(new[] { type })
                        .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IList<>))
                        .Select(t => t.GetGenericArguments()[0]).FirstOrDefault() ?? typeof(object);
                IList copyList = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(item));
                foreach (object o in list) copyList.Add(CopyObject(o));
                return copyList;
            }
            object copy = Activator.CreateInstance(type);
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    p.SetValue(copy, CopyObject(p.GetValue(source, null)), null);
            }
            return copy;
        }

        // ---- links: treatment template -> procedure, prescription template -> medicine ----

        internal static int MedicineIdOf(ParamPrescription_MedicineEntity link)
        {
            if (link.Id != null && link.Id.MedicineID != 0) return link.Id.MedicineID;
            return link.Medicine != null ? link.Medicine.Id : 0;
        }

        internal static int PrescriptionIdOf(ParamPrescription_MedicineEntity link)
        {
            if (link.Id != null && link.Id.ParamPrescriptionID != 0) return link.Id.ParamPrescriptionID;
            return link.ParamPrescriptionID;
        }

        internal static int ParamActIdOf(ExamineType_ParamActEntity link)
        {
            if (link.Id != null && link.Id.ParamActID != 0) return link.Id.ParamActID;
            return link.ParamAct != null ? link.ParamAct.Id : 0;
        }

        /// <summary>
        /// The stored form of a template's medicine rows: keys set to the template, each medicine
        /// existing and present once. The caller's rows get their keys written back.
        /// </summary>
        internal static List<ParamPrescription_MedicineEntity> StoredMedicineLinks(int prescriptionId, IEnumerable<ParamPrescription_MedicineEntity> links)
        {
            List<ParamPrescription_MedicineEntity> stored = new List<ParamPrescription_MedicineEntity>();
            foreach (ParamPrescription_MedicineEntity link in links ?? Enumerable.Empty<ParamPrescription_MedicineEntity>())
            {
                if (link == null) continue;
                int medicineId = MedicineIdOf(link);
                if (Medicines.Find(medicineId) == null) throw Missing(Medicines.What, medicineId);
                if (stored.Any(s => s.Id.MedicineID == medicineId)) throw Duplicate("thuốc trong mẫu đơn", medicineId);
                link.Id = new ParamPrescription_MedicinePK { ParamPrescriptionID = prescriptionId, MedicineID = medicineId };
                link.ParamPrescriptionID = prescriptionId;
                ParamPrescription_MedicineEntity row = Copy(link);
                row.Medicine = null;
                stored.Add(row);
            }
            return stored.OrderBy(s => s.Id.MedicineID).ToList();
        }

        /// <summary>The stored form of a treatment template's procedure rows (see StoredMedicineLinks).</summary>
        internal static List<ExamineType_ParamActEntity> StoredActLinks(int examineTypeId, IEnumerable<ExamineType_ParamActEntity> links)
        {
            List<ExamineType_ParamActEntity> stored = new List<ExamineType_ParamActEntity>();
            foreach (ExamineType_ParamActEntity link in links ?? Enumerable.Empty<ExamineType_ParamActEntity>())
            {
                if (link == null) continue;
                int actId = ParamActIdOf(link);
                if (ParamActs.Find(actId) == null) throw Missing(ParamActs.What, actId);
                if (stored.Any(s => s.Id.ParamActID == actId)) throw Duplicate("thủ thuật trong kiểu khám", actId);
                link.Id = new ExamineType_ParamActPK { ExamineTypeID = examineTypeId, ParamActID = actId };
                stored.Add(new ExamineType_ParamActEntity { Id = Copy(link.Id) });
            }
            return stored.OrderBy(s => s.Id.ParamActID).ToList();
        }

        /// <summary>Completes a copied prescription template: its medicine rows with their medicines.</summary>
        internal static ParamPrescriptionEntity FillPrescription(ParamPrescriptionEntity p)
        {
            if (p.FKtbParamPrescription_Medicine == null) p.FKtbParamPrescription_Medicine = new List<ParamPrescription_MedicineEntity>();
            foreach (ParamPrescription_MedicineEntity link in p.FKtbParamPrescription_Medicine)
                FillMedicineLink(link);
            return p;
        }

        internal static ParamPrescription_MedicineEntity FillMedicineLink(ParamPrescription_MedicineEntity link)
        {
            link.Medicine = Copy(Medicines.Find(link.Id.MedicineID));
            return link;
        }

        /// <summary>Completes a copied treatment template: procedures of its rows and its prescription template.</summary>
        internal static ExamineTypeEntity FillExamineType(ExamineTypeEntity e)
        {
            if (e.FKExamineType_ParamAct == null) e.FKExamineType_ParamAct = new List<ExamineType_ParamActEntity>();
            foreach (ExamineType_ParamActEntity link in e.FKExamineType_ParamAct)
                FillActLink(link);
            if (e.ParamPrescription != null)
            {
                ParamPrescriptionEntity p = Prescriptions.Find(e.ParamPrescription.Id);
                e.ParamPrescription = p == null ? null : FillPrescription(Copy(p));
            }
            return e;
        }

        internal static ExamineType_ParamActEntity FillActLink(ExamineType_ParamActEntity link)
        {
            link.ParamAct = Copy(ParamActs.Find(link.Id.ParamActID));
            return link;
        }

        /// <summary>The stored form of a treatment template's prescription: its Id only, and it must exist.</summary>
        internal static ParamPrescriptionEntity PrescriptionRef(ParamPrescriptionEntity p)
        {
            if (p == null) return null;
            if (Prescriptions.Find(p.Id) == null) throw Missing(Prescriptions.What, p.Id);
            return new ParamPrescriptionEntity { Id = p.Id };
        }

        // ---- countries, provinces/cities (each in a country), districts (each in a province) ----

        /// <summary>The stored form of a province's country: its Id only, and it must exist.</summary>
        internal static NationalEntity NationalRef(NationalEntity n)
        {
            if (n == null || Nationals.Find(n.Id) == null) throw Missing(Nationals.What, n == null ? 0 : n.Id);
            return new NationalEntity { Id = n.Id };
        }

        /// <summary>The stored form of a district's province: its Id only, and it must exist.</summary>
        internal static ProvinceEntity ProvinceRef(ProvinceEntity p)
        {
            if (p == null || Provinces.Find(p.Id) == null) throw Missing(Provinces.What, p == null ? 0 : p.Id);
            return new ProvinceEntity { Id = p.Id };
        }

        /// <summary>Completes a copied province with its country.</summary>
        internal static ProvinceEntity FillProvince(ProvinceEntity p)
        {
            p.National = Copy(Nationals.Find(p.National.Id));
            return p;
        }

        /// <summary>Completes a copied district with its province and that one's country.</summary>
        internal static DistrictEntity FillDistrict(DistrictEntity d)
        {
            d.Province = FillProvince(Copy(Provinces.Find(d.Province.Id)));
            return d;
        }
    }

    /// <summary>One table of records keyed by an int Id.</summary>
    internal sealed class Table<T> where T : class
    {
        private readonly Func<T, int> idOf;
        private readonly Action<T, int> setId;
        internal readonly string What;
        internal readonly List<T> Rows = new List<T>();

        internal Table(string what, Func<T, int> idOf, Action<T, int> setId)
        {
            What = what;
            this.idOf = idOf;
            this.setId = setId;
        }

        internal T Find(int id)
        {
            return Rows.FirstOrDefault(r => idOf(r) == id);
        }

        internal IEnumerable<T> Sorted()
        {
            return Rows.OrderBy(idOf);
        }

        /// <summary>Stores a copy; an Id of 0 gets the next free one (max + 1), also set on the caller's object.</summary>
        internal T Add(T entity, Action<T> prepare = null)
        {
            if (entity == null) throw new ArgumentNullException("entity");
            int id = idOf(entity);
            if (id == 0)
                id = Rows.Count == 0 ? 1 : Math.Max(0, Rows.Max(idOf)) + 1;
            else if (Find(id) != null)
                throw MemoryStore.Duplicate(What, id);
            T row = MemoryStore.Copy(entity);
            setId(row, id);
            if (prepare != null) prepare(row);
            Rows.Add(row);
            setId(entity, id);
            return row;
        }

        /// <summary>Replaces the stored record that has the same Id.</summary>
        internal T Replace(T entity, Action<T, T> prepare = null)
        {
            if (entity == null) throw new ArgumentNullException("entity");
            int index = Rows.FindIndex(r => idOf(r) == idOf(entity));
            if (index < 0) throw MemoryStore.Missing(What, idOf(entity));
            T row = MemoryStore.Copy(entity);
            if (prepare != null) prepare(row, Rows[index]);
            Rows[index] = row;
            return row;
        }

        /// <summary>Removes the stored record that has the same Id, after checking that nothing uses it.</summary>
        internal T Remove(T entity, Func<T, string> usedBy = null)
        {
            if (entity == null) throw new ArgumentNullException("entity");
            T row = Find(idOf(entity));
            if (row == null) throw MemoryStore.Missing(What, idOf(entity));
            string user = usedBy == null ? null : usedBy(row);
            if (user != null) throw MemoryStore.InUse(What, user);
            Rows.Remove(row);
            return row;
        }
    }

    internal sealed class MemoryServiceFactory : AbstractServiceFactory
    {
        private readonly MemoryServices services = new MemoryServices();

        public override IParamServices CreateParamServices() { return services; }
        public override IBusinessServices CreateBusinessServices() { return services; }
        public override IPermissionServices CreatePermissionServices() { return services; }
    }
}
