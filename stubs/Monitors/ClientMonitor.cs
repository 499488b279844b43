// Stand-in for the maker's change-monitor library (namespaces Monitors, Monitors.Events,
// Monitors.Handlers): one ClientMonitor for the process, whose events tell every open screen that
// a record was inserted, updated or deleted. The in-memory data store (ISevicesLib.MemoryStore)
// raises them on the calling thread after each successful change, with a copy of the stored record.
using System;
using System.Windows.Forms;
using Entities;
using Monitors.Events;
using Monitors.Handlers;

namespace Monitors.Events
{
    public class DataChangedEvent
    {
        public DataChangedEvent(object entity)
        {
            Entity = entity;
        }

        /// <summary>The record that changed (a copy of what the store holds).</summary>
        public object Entity { get; private set; }
    }
}

namespace Monitors.Handlers
{
    public delegate void ChangeEntityEventHandler(DataChangedEvent e);
}

namespace Monitors
{
    internal enum ChangeKind { Insert, Update, Delete }

    public class ClientMonitor
    {
        private static readonly ClientMonitor instance = new ClientMonitor();

        /// <summary>The one monitor of the process.</summary>
        public static ClientMonitor Instance { get { return instance; } }

        private ClientMonitor() { }

        public event ChangeEntityEventHandler OnInsertChair, OnUpdateChair, OnDeleteChair;
        public event ChangeEntityEventHandler OnInsertClinicalRecord, OnUpdateClinicalRecord, OnDeleteClinicalRecord;
        public event ChangeEntityEventHandler OnInsertDiagnosis, OnUpdateDiagnosis, OnDeleteDiagnosis;
        public event ChangeEntityEventHandler OnInsertExpenseOther, OnUpdateExpenseOther, OnDeleteExpenseOther;
        public event ChangeEntityEventHandler OnInsertInsuranceBranch, OnUpdateInsuranceBranch, OnDeleteInsuranceBranch;
        public event ChangeEntityEventHandler OnInsertMaterials, OnUpdateMaterials, OnDeleteMaterials;
        public event ChangeEntityEventHandler OnInsertParamPrescription, OnUpdateParamPrescription, OnDeleteParamPrescription;
        public event ChangeEntityEventHandler OnInsertProfession, OnUpdateProfession, OnDeleteProfession;
        public event ChangeEntityEventHandler OnInsertReceiveOther, OnUpdateReceiveOther, OnDeleteReceiveOther;
        public event ChangeEntityEventHandler OnInsertRecommendedResources, OnUpdateRecommendedResources, OnDeleteRecommendedResources;
        public event ChangeEntityEventHandler OnInsertSupplier, OnUpdateSupplier, OnDeleteSupplier;
        public event ChangeEntityEventHandler OnInsertParamAct, OnUpdateParamAct, OnDeleteParamAct;
        public event ChangeEntityEventHandler OnInsertRelativeParamAct, OnUpdateRelativeParamAct, OnDeleteRelativeParamAct;
        public event ChangeEntityEventHandler OnInsertNational, OnUpdateNational, OnDeleteNational;
        public event ChangeEntityEventHandler OnInsertProvince, OnUpdateProvince, OnDeleteProvince;
        public event ChangeEntityEventHandler OnInsertDistrict, OnUpdateDistrict, OnDeleteDistrict;

        /// <summary>
        /// Raises the event that matches the record's kind and the change; kinds without an event
        /// raise nothing. Handlers of screens that have been closed (disposed) are dropped first,
        /// as the screens subscribe and never unsubscribe.
        /// </summary>
        internal void Raise(ChangeKind kind, object entity)
        {
            if (entity is ChairEntity) Fire(ref OnInsertChair, ref OnUpdateChair, ref OnDeleteChair, kind, entity);
            else if (entity is ClinicalRecordEntity) Fire(ref OnInsertClinicalRecord, ref OnUpdateClinicalRecord, ref OnDeleteClinicalRecord, kind, entity);
            else if (entity is DiagnosisEntity) Fire(ref OnInsertDiagnosis, ref OnUpdateDiagnosis, ref OnDeleteDiagnosis, kind, entity);
            else if (entity is ExpenseOtherEntity) Fire(ref OnInsertExpenseOther, ref OnUpdateExpenseOther, ref OnDeleteExpenseOther, kind, entity);
            else if (entity is InsuranceBranchEntity) Fire(ref OnInsertInsuranceBranch, ref OnUpdateInsuranceBranch, ref OnDeleteInsuranceBranch, kind, entity);
            else if (entity is MaterialsEntity) Fire(ref OnInsertMaterials, ref OnUpdateMaterials, ref OnDeleteMaterials, kind, entity);
            else if (entity is ParamPrescriptionEntity) Fire(ref OnInsertParamPrescription, ref OnUpdateParamPrescription, ref OnDeleteParamPrescription, kind, entity);
            else if (entity is ProfessionEntity) Fire(ref OnInsertProfession, ref OnUpdateProfession, ref OnDeleteProfession, kind, entity);
            else if (entity is ReceiveOtherEntity) Fire(ref OnInsertReceiveOther, ref OnUpdateReceiveOther, ref OnDeleteReceiveOther, kind, entity);
            else if (entity is RecommendedResourcesEntity) Fire(ref OnInsertRecommendedResources, ref OnUpdateRecommendedResources, ref OnDeleteRecommendedResources, kind, entity);
            else if (entity is SupplierEntity) Fire(ref OnInsertSupplier, ref OnUpdateSupplier, ref OnDeleteSupplier, kind, entity);
            else if (entity is ParamActEntity) Fire(ref OnInsertParamAct, ref OnUpdateParamAct, ref OnDeleteParamAct, kind, entity);
            else if (entity is RelativeParamActEntity) Fire(ref OnInsertRelativeParamAct, ref OnUpdateRelativeParamAct, ref OnDeleteRelativeParamAct, kind, entity);
            else if (entity is NationalEntity) Fire(ref OnInsertNational, ref OnUpdateNational, ref OnDeleteNational, kind, entity);
            else if (entity is ProvinceEntity) Fire(ref OnInsertProvince, ref OnUpdateProvince, ref OnDeleteProvince, kind, entity);
            else if (entity is DistrictEntity) Fire(ref OnInsertDistrict, ref OnUpdateDistrict, ref OnDeleteDistrict, kind, entity);
        }

        private static void Fire(ref ChangeEntityEventHandler onInsert, ref ChangeEntityEventHandler onUpdate,
            ref ChangeEntityEventHandler onDelete, ChangeKind kind, object entity)
        {
            if (kind == ChangeKind.Insert) Fire(ref onInsert, entity);
            else if (kind == ChangeKind.Update) Fire(ref onUpdate, entity);
            else Fire(ref onDelete, entity);
        }

        private static void Fire(ref ChangeEntityEventHandler handlers, object entity)
        {
            if (handlers == null) return;
            foreach (Delegate d in handlers.GetInvocationList())
            {
                Control screen = d.Target as Control;
                if (screen != null && screen.IsDisposed)
                    handlers -= (ChangeEntityEventHandler)d;
            }
            ChangeEntityEventHandler live = handlers;
            if (live != null) live(new DataChangedEvent(entity));
        }
    }
}
