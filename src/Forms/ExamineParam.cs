/*
 * Maintains treatment templates (examine types). It lists them, shows the selected one's name,
 * description, linked acts and prescription, and lets the user add, modify, delete and search
 * them. LoadData hands ListExamineType to CommandExecute.Execute, and EndListExamineType fills the
 * prescription combo and then the template list. Whose first selected item fills the detail panel.
 * FormState switches the controls between browsing and editing. The shared flag isInsertMode, set
 * by Add or Modify, decides whether Save inserts or updates, and whether moving acts between
 * lv_SearchActlist and lv_ActList also edits the selected entity's FKExamineType_ParamAct list.
 * Act items carry their ParamActEntity in Tag and are matched by Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Entities;
using System.Collections;
using ISevicesLib.Factories;
using ISevicesLib;
using BaseImplementModule.Commons.Forms;
using Worker;
using SupportLibrary.Forms;
using Worker.Events;
using AppcationExceptions;
using Translator;
using Communication.Commons.Defines;
using ParamManager.Commons;


namespace ParamManager.Functions.Forms
{
    public partial class ExamineParam : BaseDialog
    {
        /// <summary>
        /// Each call goes back to AbstractServiceFactory; the form keeps no service instance of its
        /// own, so callers that make several calls hold the returned object in a local.
        /// </summary>
        public IParamServices ParamService()
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices paramService = serviceFactory.CreateParamServices();
            return paramService;
        }

        /// <summary>
        /// Business services are used here only by bt_Delete_Click, to check whether examinations
        /// still use a template.
        /// </summary>
        public IBusinessServices BusiService()
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessService = serviceFactory.CreateBusinessServices();
            return businessService;
        }
        /// <summary>
        /// Starts true. bt_Add_Click sets it true and ModifyExamineType sets it false.
        /// SaveExamineType, AddItemParamAct, RemoveItemParamAct and bt_DeleteActAll_Click read it
        /// to choose between building links at save time and editing the selected entity's links
        /// directly.
        /// </summary>
        bool isInsertMode = true;
        /// <summary>
        /// Never returns null. After any exception it shows a message and returns an empty list, so
        /// callers such as cb_AllAct_CheckedChanged can load the result without checking. A
        /// CommonException gets a translated message; any other exception gets the generic
        /// unknown-exception text.
        /// </summary>
        private IList<ParamActEntity> ListAllParamAct(IParamServices paramService)
        {
            try
            {
                return paramService.SelectAllParamAct();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
            }
            return new List<ParamActEntity>();
        }

        /// <summary>
        /// Follows the same pattern as ListAllParamAct: the medicine list, or an empty list after
        /// an error message.
        /// </summary>
        private IList<MedicineEntity> ListAllMedicine(IParamServices paramService)
        {
            try
            {
                return paramService.SelectAllMedicine();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
            }
            return new List<MedicineEntity>();
        }

        /// <summary>
        /// Passes false to SelectAllExamineType. SearchingExamineParam passes the same value when
        /// the search box is blank, so both paths show the same set.
        /// </summary>
        private IList<ExamineTypeEntity> ListAllExamineType(IParamServices paramService)
        {
            try
            {
                return paramService.SelectAllExamineType(false);
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
            }
            return new List<ExamineTypeEntity>();
        }

        /// <summary>
        /// This is the work item run by CommandExecute.Execute. It packs two results into an array:
        /// index 0 holds the examine types and index 1 the prescriptions. The prescription call is
        /// not wrapped in try, so its exceptions leave this method unhandled here.
        /// </summary>
        private object ListExamineType()
        {
            object examinetype = ListAllExamineType(ParamService());
            object prescription = ParamService().SelectAllParamPrescription(false);
            return new object[] { examinetype, prescription };
        }

        /// <summary>
        /// Callback for the load in LoadData. It fills nothing when the state is Error.
        /// </summary>
        private void EndListExamineType(CallbackEvent e)
        {
            if (e.State != States.ExecuteStates.Error)
            {
                // These indexes must match the array order built in ListExamineType; a mismatch
                // makes the as casts yield null.
                object[] results = e.Result as object[];
                IList<ExamineTypeEntity> list = results[0] as IList<ExamineTypeEntity>;
                IList<ParamPrescriptionEntity> listPre = results[1] as IList<ParamPrescriptionEntity>;
                // The prescription combo is filled before the list selects its first template,
                // so that template's prescription can be shown.
                this.LoadPrescription(listPre);
                this.LoadExamineTypeList(list);
                this.setLoadingState(false);
                // Items were added in list order, so the list is sorted once here after loading.
                lv_ExamineList.ReSort();
            }
        }

        /// <summary>
        /// Marks the fourth column as numeric for sorting. That column is the formatted price in
        /// both act lists and the quantity in the medicine list. The template list's first column,
        /// which holds the Id, is marked numeric too, so Id 10 sorts after Id 9.
        /// </summary>
        private void Setting()
        {
            lv_SearchActlist.setColumnStyle(3, ListViewSorter.HeaderStyles.formatnumber);
            lv_ActList.setColumnStyle(3, ListViewSorter.HeaderStyles.formatnumber);
            lv_MedicineList.setColumnStyle(3, ListViewSorter.HeaderStyles.formatnumber);
            lv_ExamineList.setColumnStyle(0, ListViewSorter.HeaderStyles.formatnumber);
        }

        public override void connectHandler()
        {
            // Column styles are set before the base class connects its handlers.
            Setting();
            base.connectHandler();
        }

        public override void LoadData()
        {
            // Opens in browse state with editing controls disabled until Add or Modify is pressed.
            FormState(false);
            this.setLoadingState(true);
            // Only the load is handed off here. The list and combo are filled later in
            // EndListExamineType.
            CommandExecute.Execute(new ExamineType(ListExamineType), new Worker.Delegates.CallbackDelagate(EndListExamineType), null);
            // This runs after FormState(false) has enabled Add, Modify and Delete, so the
            // read-only check must come after it to keep those buttons off.
            if (IsReadOnly)
            {
                bt_Add.Enabled = false;
                bt_Delete.Enabled = false;
                bt_Modify.Enabled = false;
                bt_Cancel.Enabled = false;
                bt_Save.Enabled = false;
            }
        }

        /// <summary>
        /// Edit controls follow editing, while the template list and the Add, Modify and Delete
        /// buttons do the opposite. Disabling lv_ExamineList during editing keeps the selection
        /// fixed. This matters because SaveExamineType, UpdateItemExamineType and the act-link
        /// helpers all read the selected template.
        /// </summary>
        private void FormState(bool editing)
        {
            this.lv_ExamineList.Enabled = !editing;
            this.txt_ExamineName.ReadOnly = !editing;
            this.txt_ExamineDiscription.ReadOnly = !editing;
            this.txt_ActName.ReadOnly = !editing;
            this.bt_SearchAct.Enabled = editing;
            this.cb_AllAct.Enabled = editing;
            this.lv_SearchActlist.Enabled = editing;
            this.bt_ChooseAct.Enabled = editing;
            this.bt_RemoveAct.Enabled = editing;
            this.bt_DeleteActAll.Enabled = editing;
            this.cbb_Precription.Enabled = editing;
            this.bt_AddNewMedicine.Enabled = editing;
            this.bt_Save.Enabled = editing;
            this.bt_Cancel.Enabled = editing;
            this.bt_Add.Enabled = !editing;
            this.bt_Modify.Enabled = !editing;
            this.bt_Delete.Enabled = !editing;
            this.bt_ChooseAct.Visible = editing;
            this.bt_RemoveAct.Visible = editing;
            this.bt_DeleteActAll.Visible = editing;
            this.bt_Save.Visible = editing;
            this.bt_Cancel.Visible = editing;
        }

        /// <summary>
        /// Fills the medicine list in five columns: code, name, uses, quantity and directions. The
        /// first row is selected. Tag holds the MedicineEntity, not the prescription-medicine link.
        /// </summary>
        private void LoadListViewMedicine(IList<ParamPrescription_MedicineEntity> list)
        {
            lv_MedicineList.Items.Clear();
            ListViewItem item = null;
            for (int i = 0; i < list.Count; i++)
            {
                item = new ListViewItem(list[i].Medicine.MedicineCode);
                item.SubItems.Add(list[i].Medicine.MedicineName);
                item.SubItems.Add(list[i].Medicine.UsesOfMedicine);
                item.SubItems.Add(list[i].Quantity.ToString());
                item.SubItems.Add(list[i].DirectionsForUse);
                if (i == 0) item.Selected = true;
                item.Tag = list[i].Medicine;
                
                lv_MedicineList.Items.Add(item);
            }
        }
        
        /// <summary>
        /// Rebuilds lv_ActList from a template's links. Tag holds the linked ParamActEntity,
        /// because every duplicate check and link lookup reads Tag and compares Id. The price goes
        /// through FunctionCommon.ModifyNumber into the text shown.
        /// </summary>
        private void LoadListViewParamActExamine(IList<ExamineType_ParamActEntity> listParamAct)
        {
            lv_ActList.Items.Clear();
            ListViewItem item = null;
            for (int i = 0; i < listParamAct.Count; i++)
            {
                item = new ListViewItem(listParamAct[i].ParamAct.ParamActCode);
                item.SubItems.Add(listParamAct[i].ParamAct.ParamActName);
                item.SubItems.Add(listParamAct[i].ParamAct.Description);
                string strPrice = "";
                FunctionCommon.ModifyNumber(listParamAct[i].ParamAct.Price.ToString(), ref strPrice);
                item.SubItems.Add(strPrice);
                if (i == 0) item.Selected = true;
                item.Tag = listParamAct[i].ParamAct;
                lv_ActList.Items.Add(item);
            }
        }

        /// <summary>
        /// Copies each selected search item into lv_ActList unless an item with the same Id is
        /// already there. The search list has MultiSelect off in the designer, so at most one item
        /// is copied per call.
        /// </summary>
        private void AddItemParamAct()
        {
            if (lv_SearchActlist.SelectedItems.Count > 0)
            {
                // The count is taken once, because this loop only reads the selection and adds to
                // the other list.
                int count = lv_SearchActlist.SelectedItems.Count;
                for (int i = 0; i < count; i++)
                {
                    ParamActEntity actSelected = lv_SearchActlist.SelectedItems[i].Tag as ParamActEntity;
                    bool notListed = true;
                    for (int j = 0; j < lv_ActList.Items.Count; j++)
                        if (actSelected.Id == (lv_ActList.Items[j].Tag as ParamActEntity).Id)
                        {
                            notListed = false; break;
                        }
                    if (notListed)
                    {
                        ListViewItem item = new ListViewItem(actSelected.ParamActCode);
                        item.SubItems.Add(actSelected.ParamActName);
                        item.SubItems.Add(actSelected.Description);
                        string strPrice = "";
                        FunctionCommon.ModifyNumber(actSelected.Price.ToString(), ref strPrice);
                        item.SubItems.Add(strPrice);
                        item.Tag = actSelected;
                        lv_ActList.Items.Add(item);
                        lv_ActList.ReSort();
                        // In insert mode the links are built from lv_ActList when the template is
                        // saved. In modify mode the link is added to the selected entity right
                        // away and sent with the next UpdateExamineType.
                        if (!isInsertMode) 
                            SaveExamineType_ParamAct(actSelected);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the first selected item each pass, since each Remove shrinks SelectedItems; the
        /// count is taken before the loop. In modify mode the link is deleted before the item is
        /// removed, because DeleteExamineType_ParamAct reads the act from
        /// lv_ActList.SelectedItems[0].
        /// </summary>
        private void RemoveItemParamAct()
        {
            int count = lv_ActList.SelectedItems.Count;
            for (int i = 0; i < count; i++)
            {
                if (!isInsertMode) DeleteExamineType_ParamAct();
                lv_ActList.SelectedItems[0].Remove();
            }
            // The first remaining item is reselected, so the next removal has a target.
            if (lv_ActList.Items.Count > 0) lv_ActList.Items[0].Selected = true;
        }

        /// <summary>
        /// Always removes index 0, countAll times. It never touches entity links;
        /// bt_DeleteActAll_Click clears those itself.
        /// </summary>
        private void RemoveAllItemParamAct()
        {
            int countAll = lv_ActList.Items.Count;
            for (int i = 0; i < countAll; i++)
            {
                lv_ActList.Items[0].Remove();
            }
        }

        /// <summary>
        /// Returns the Tag of the first selected search item, or null when nothing is selected.
        /// </summary>
        private ParamActEntity SelectedParamActEntity()
        {
            if (lv_SearchActlist.SelectedItems.Count > 0)
            {
                return lv_SearchActlist.SelectedItems[0].Tag as ParamActEntity;
            }
            return null;
        }
        
        /// <summary>
        /// Rebuilds the search list without acts already in lv_ActList, so an act appears in only
        /// one of the two lists. For example, with acts of Id 1, 2 and 3 and Id 2 chosen, it shows
        /// 1 and 3.
        /// </summary>
        private void LoadSearchActList(IList<ParamActEntity> listParamAct)
        {
            lv_SearchActlist.Items.Clear();
            if (listParamAct.Count > 0)
            {
                ListViewItem item = null;
                for (int i = 0; i < listParamAct.Count; i++)
                {
                    bool alreadyChosen = false;
                    for (int j = 0; j < lv_ActList.Items.Count; j++)
                        if (listParamAct[i].Id == (lv_ActList.Items[j].Tag as ParamActEntity).Id)
                        {
                            alreadyChosen = true; break;
                        }
                    if (!alreadyChosen)
                    {
                        item = new ListViewItem(listParamAct[i].ParamActCode);
                        item.SubItems.Add(listParamAct[i].ParamActName);
                        item.SubItems.Add(listParamAct[i].Description);
                        string strPrice = "";
                        FunctionCommon.ModifyNumber(listParamAct[i].Price.ToString(), ref strPrice);
                        item.SubItems.Add(strPrice);
                        // Selection is tied to the source index. If the act at index 0 was skipped
                        // as already chosen, no row is preselected.
                        if (i == 0) item.Selected = true;
                        item.Tag = listParamAct[i];
                        lv_SearchActlist.Items.Add(item);
                    }
                }
                lv_SearchActlist.ReSort();
            }
        }

        /// <summary>
        /// Copies each selected chosen act back into the search list unless its Id is already
        /// there. It does not remove it from lv_ActList; bt_RemoveAct_Click does that next through
        /// RemoveItemParamAct.
        /// </summary>
        private void AddItemSearchParamAct()
        {
            for (int i = 0; i < lv_ActList.SelectedItems.Count; i++)
            {
                ParamActEntity actSelected = lv_ActList.SelectedItems[i].Tag as ParamActEntity;
                bool notListed = true;
                for (int j = 0; j < lv_SearchActlist.Items.Count; j++)
                    if (actSelected.Id == (lv_SearchActlist.Items[j].Tag as ParamActEntity).Id)
                    {
                        notListed = false; break;
                    }
                if (notListed)
                {
                    ListViewItem item = new ListViewItem(actSelected.ParamActCode);
                    item.SubItems.Add(actSelected.ParamActName);
                    item.SubItems.Add(actSelected.Description);
                    string strPrice = "";
                    FunctionCommon.ModifyNumber(actSelected.Price.ToString(), ref strPrice);
                    item.SubItems.Add(strPrice);
                    item.Tag = actSelected;
                    lv_SearchActlist.Items.Add(item);
                    lv_SearchActlist.ReSort();
                }
            }
        }

        /// <summary>
        /// Does the same as AddItemSearchParamAct for every chosen act, selected or not, and does
        /// not re-sort per item.
        /// </summary>
        private void AddAllItemSearchParamAct()
        {
            for (int i = 0; i < lv_ActList.Items.Count; i++)
            {
                ParamActEntity actSelected = lv_ActList.Items[i].Tag as ParamActEntity;
                bool notListed = true;
                for (int j = 0; j < lv_SearchActlist.Items.Count; j++)
                    if (actSelected.Id == (lv_SearchActlist.Items[j].Tag as ParamActEntity).Id)
                    {
                        notListed = false; break;
                    }
                if (notListed)
                {
                    ListViewItem item = new ListViewItem(actSelected.ParamActCode);
                    item.SubItems.Add(actSelected.ParamActName);
                    item.SubItems.Add(actSelected.Description);
                    string strPrice = "";
                    FunctionCommon.ModifyNumber(actSelected.Price.ToString(), ref strPrice);
                    item.SubItems.Add(strPrice);
                    item.Tag = actSelected;
                    lv_SearchActlist.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Removes the first selected item until the count taken at the start is used up, then
        /// selects the first remaining item so a double-click or Choose has a target.
        /// </summary>
        private void RemoveItemSearchParamAct()
        {
            int count = lv_SearchActlist.SelectedItems.Count;
            for (int i = 0; i < count; i++)
            {
                lv_SearchActlist.SelectedItems[0].Remove();
            }
            if (lv_SearchActlist.Items.Count > 0)
            {
                lv_SearchActlist.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Shows each template as Id plus name, with the entity in Tag. Selecting the first item is
        /// what fills the detail fields through lv_ExamineList_SelectedIndexChanged.
        /// </summary>
        private void LoadExamineTypeList(IList<ExamineTypeEntity> listExamineType)
        {
            lv_ExamineList.Items.Clear();
            ListViewItem item = null;
            for (int i = 0; i < listExamineType.Count; i++)
            {
                item = new ListViewItem(listExamineType[i].Id.ToString());
                item.SubItems.Add(listExamineType[i].ExamineTypeName);
                item.Tag = listExamineType[i];
                lv_ExamineList.Items.Add(item);
            }
            if (lv_ExamineList.Items.Count > 0)
            {
                lv_ExamineList.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Reads entity.Id after InsertExamineType has run on the entity. The new row is marked
        /// selected before it is added, and the list is re-sorted by Id.
        /// </summary>
        private void AddItemExamineType(ExamineTypeEntity entity)
        {
            ListViewItem item = new ListViewItem(entity.Id.ToString());
            item.SubItems.Add(entity.ExamineTypeName);
            item.Selected = true;
            item.Tag = entity;
            lv_ExamineList.Items.Add(item);
            lv_ExamineList.ReSort();
        }

        /// <summary>
        /// Overwrites the selected row's text in place. This relies on the row still being
        /// selected, which FormState ensures by disabling the list while editing.
        /// </summary>
        private void UpdateItemExamineType(ExamineTypeEntity entity)
        {
            ListViewItem item = lv_ExamineList.SelectedItems[0];
            item.Text = entity.Id.ToString();
            item.SubItems[1].Text = entity.ExamineTypeName;
        }

        /// <summary>
        /// Returns null when nothing is selected. SaveExamineType, bt_Delete_Click and
        /// bt_Cancel_Click each handle that case.
        /// </summary>
        private ExamineTypeEntity GetSelectedExamineTypeEntity()
        {
            if (lv_ExamineList.SelectedItems.Count > 0)
            {
                return lv_ExamineList.SelectedItems[0].Tag as ExamineTypeEntity;
            }
            return null;
        }
        /// <summary>
        /// A null entity blanks every detail field and the chosen-act list, as used by
        /// bt_Add_Click. The prescription is matched by its ParamPrescriptionName text, not by
        /// entity, and the empty name corresponds to the blank entry from LoadPrescription.
        /// </summary>
        private void LoadSelectedExamineType(ExamineTypeEntity entity)
        {
            if (entity != null)
            {
                txt_ExamineId.Text = entity.Id.ToString();
                txt_ExamineName.Text = entity.ExamineTypeName;
                txt_ExamineDiscription.Text = entity.Description;
                LoadListViewParamActExamine(entity.FKExamineType_ParamAct);
                if (entity.ParamPrescription != null)
                    cbb_Precription.Text = entity.ParamPrescription.ParamPrescriptionName;
                else
                    cbb_Precription.Text = "";
            }
            else
            {
                txt_ExamineId.Text = "";
                txt_ExamineName.Text = "";
                txt_ExamineDiscription.Text = "";
                lv_ActList.Items.Clear();
                cbb_Precription.Text = "";
            }
        }

        /// <summary>
        /// Inserts a blank-named entry at index 0 of the caller's list to stand for "no
        /// prescription". SaveExamineType and cbb_Precription_SelectedIndexChanged both test for
        /// the empty name to recognise it. The display and value members are set before DataSource,
        /// so binding uses them.
        /// </summary>
        private void LoadPrescription(IList<ParamPrescriptionEntity> listPrescription)
        {
            ParamPrescriptionEntity item = new ParamPrescriptionEntity();
            item.ParamPrescriptionName = "";
            listPrescription.Insert(0, item);
            cbb_Precription.DisplayMember = "ParamPrescriptionName";
            cbb_Precription.ValueMember = "entity";
            cbb_Precription.DataSource = listPrescription;
        }

        /// <summary>
        /// Returns true when the form is invalid, that is when the name is empty. The caller stops
        /// on true.
        /// </summary>
        private bool CheckSave()
        {
            if (txt_ExamineName.Text == "")
            {
                ExMessageBox.Show("Thiếu thông tin tên kiểu khám", "Thông báo");
                txt_ExamineName.Focus();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Insert mode saves a new entity together with a link list built from lv_ActList. Modify
        /// mode updates the selected entity, whose FKExamineType_ParamAct list was already changed
        /// in memory by the act-moving helpers.
        /// </summary>
        private void SaveExamineType()
        {
            if (CheckSave()) return;
            IParamServices paramService = ParamService();
            ExamineTypeEntity entity = null;
            if (isInsertMode)
            {
                entity = new ExamineTypeEntity();
            }
            else
            {
                entity = GetSelectedExamineTypeEntity();
                // If nothing is selected in modify mode, the save stops with a message and the
                // form stays in editing state.
                if (entity == null)
                {
                    ExMessageBox.Show("Bạn phải chọn kiểu khám cần sửa", "Thông báo");
                    return;
                }
            }

            try
            {
                entity.ExamineTypeName = txt_ExamineName.Text;
                entity.Description = txt_ExamineDiscription.Text;

                // The blank combo entry is turned into null here, so a template with no
                // prescription is stored without one.
                entity.ParamPrescription = cbb_Precription.SelectedValue as ParamPrescriptionEntity;
                if (entity.ParamPrescription.ParamPrescriptionName == "") entity.ParamPrescription = null;

                if (isInsertMode)
                {
                    IList<ExamineType_ParamActEntity> list = new List<ExamineType_ParamActEntity>();
                    for (int i = 0; i < lv_ActList.Items.Count; i++)
                    {
                        ExamineType_ParamActEntity item = new ExamineType_ParamActEntity();
                        // Each key gets only ParamActID; the examine type's own Id is not set on
                        // the key here before InsertExamineType.
                        Entities.PrimaryKeys.ExamineType_ParamActPK pk = new Entities.PrimaryKeys.ExamineType_ParamActPK();
                        item.ParamAct = lv_ActList.Items[i].Tag as ParamActEntity;
                        pk.ParamActID = item.ParamAct.Id;
                        item.Id = pk;
                        list.Add(item);
                    }
                    paramService.InsertExamineType(entity, list);
                    AddItemExamineType(entity);
                }
                else
                {
                    paramService.UpdateExamineType(entity);
                    UpdateItemExamineType(entity);
                }
                // Reached only after the service call succeeds. The form returns to browse state
                // and SetDirty(true) records that data changed. Unchecking cb_AllAct clears the
                // search list through its handler.
                FormState(false);
                SetDirty(true);
                if (cb_AllAct.Checked)
                    cb_AllAct.Checked = false;
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a link keyed by the selected template's Id and the act's Id and appends it to
        /// that template's FKExamineType_ParamAct list. Nothing is saved until UpdateExamineType
        /// runs in SaveExamineType.
        /// </summary>
        private void SaveExamineType_ParamAct(ParamActEntity paramAct)
        {
            IParamServices paramService = ParamService();
            try
            {
                IList<ExamineType_ParamActEntity> listParamAct = paramService.SelectAllExamineType_ParamAct();
                ExamineTypeEntity examineType = GetSelectedExamineTypeEntity();
                ExamineType_ParamActEntity entity = new ExamineType_ParamActEntity();
                Entities.PrimaryKeys.ExamineType_ParamActPK pk = new Entities.PrimaryKeys.ExamineType_ParamActPK();
                pk.ParamActID = paramAct.Id;
                pk.ExamineTypeID = examineType.Id;
                entity.Id = pk;
                entity.ParamAct = paramAct;
                examineType.FKExamineType_ParamAct.Add(entity);
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the key from the selected template and the first selected chosen act, then
        /// removes the first link whose two key Ids both match. The change stays in memory until
        /// Save.
        /// </summary>
        private void DeleteExamineType_ParamAct()
        {
            if (lv_ActList.SelectedItems.Count > 0)
            {
                try
                {
                    IParamServices paramService = ParamService();
                    IList<ExamineType_ParamActEntity> listParamAct = paramService.SelectAllExamineType_ParamAct();
                    ExamineType_ParamActEntity entity = new ExamineType_ParamActEntity();
                    ExamineTypeEntity examineType = GetSelectedExamineTypeEntity();
                    ParamActEntity paramAct = lv_ActList.SelectedItems[0].Tag as ParamActEntity;
                    Entities.PrimaryKeys.ExamineType_ParamActPK pk = new Entities.PrimaryKeys.ExamineType_ParamActPK();
                    pk.ExamineTypeID = examineType.Id;
                    pk.ParamActID = paramAct.Id;
                    entity.Id = pk;
                    entity.ParamAct = paramAct;

                    // The loop breaks right after Remove, so removing while indexing does not skip
                    // elements.
                    for (int i = 0; i < examineType.FKExamineType_ParamAct.Count; i++)
                    {
                        if (examineType.FKExamineType_ParamAct[i].Id.ParamActID == entity.Id.ParamActID
                            && examineType.FKExamineType_ParamAct[i].Id.ExamineTypeID == entity.Id.ExamineTypeID)
                        {
                            examineType.FKExamineType_ParamAct.Remove(examineType.FKExamineType_ParamAct[i]);
                            break;
                        }
                    }
                }
                catch (CommonException ex)
                {
                    ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Filters the given acts on ParamActName using the text in txt_ActName. The matching rule
        /// is DataSearch's.
        /// </summary>
        private IList<ParamActEntity> SearchParamActByName(IList<ParamActEntity> list)
        {
            Communication.Supports.DataSearch<ParamActEntity> ds = new Communication.Supports.DataSearch<ParamActEntity>();
            return ds.Search(list, "ParamActName", txt_ActName.Text);
        }

        public ExamineParam()
        {
            InitializeComponent();
            // FunctionID ties this dialog to the examine-type parameter function constant.
            FunctionID = Constants.EXAMINETYPE_PARAM_MANAGER_ID;
        }
        /// <summary>
        /// Checking cb_AllAct fills the search list with all acts through its CheckedChanged
        /// handler. isInsertMode set to true makes Save insert.
        /// </summary>
        private void bt_Add_Click(object sender, EventArgs e)
        {
            FormState(true);
            LoadSelectedExamineType(null);
            // The fields and lv_ActList are cleared first, so the handler this raises excludes
            // nothing and shows every act. It raises no CheckedChanged if the box is already
            // checked; Save and Cancel both uncheck it.
            cb_AllAct.Checked = true;
            isInsertMode = true;
            txt_ExamineName.Focus();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            // Unchecking clears the search list through cb_AllAct_CheckedChanged. The detail panel
            // is then reloaded from the still-selected entity.
            FormState(false);
            cb_AllAct.Checked = false;
            ExamineTypeEntity entity = GetSelectedExamineTypeEntity();
            LoadSelectedExamineType(entity);
        }

        private void cb_AllAct_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_AllAct.Checked)
            {
                // Every act is fetched and then filtered in LoadSearchActList against what is
                // already chosen.
                LoadSearchActList(ListAllParamAct(ParamService()));
            }
            else
            {
                lv_SearchActlist.Items.Clear();
            }
        }

        /// <summary>
        /// The add must run before the removal, because AddItemParamAct reads the search selection
        /// that RemoveItemSearchParamAct deletes.
        /// </summary>
        private void ChooseAct()
        {
            AddItemParamAct();
            RemoveItemSearchParamAct();
            lv_ActList.ReSort();
        }
        private void bt_ChooseAct_Click(object sender, EventArgs e)
        {
            ChooseAct();
        }

        private void bt_RemoveAct_Click(object sender, EventArgs e)
        {
            // The act is copied back before RemoveItemParamAct deletes it. The reverse order would
            // leave no selected item to copy.
            AddItemSearchParamAct();
            RemoveItemParamAct();
            lv_ActList.ReSort();
            lv_SearchActlist.ReSort();
        }

        /// <summary>
        /// Every chosen act goes back to the search list first. In modify mode the selected entity's
        /// link list is then emptied, so a later update saves no acts.
        /// </summary>
        private void bt_DeleteActAll_Click(object sender, EventArgs e)
        {
            // An empty chosen list makes this a no-op, including for entity links.
            if (lv_ActList.Items.Count == 0) return;
            AddAllItemSearchParamAct();
            RemoveAllItemParamAct();
            if (isInsertMode) return;

            ExamineTypeEntity entity = GetSelectedExamineTypeEntity();
            if (entity == null) return;
            if (entity.FKExamineType_ParamAct == null) return;
            entity.FKExamineType_ParamAct.Clear();
        }

        private void bt_SearchAct_Click(object sender, EventArgs e)
        {
            // Unchecking clears the list through the handler when it was checked.
            // LoadSearchActList then replaces the content with the name-filtered acts, minus those
            // already chosen.
            cb_AllAct.Checked = false;
            IList<ParamActEntity> listParamAct = ListAllParamAct(ParamService());
            LoadSearchActList(SearchParamActByName(listParamAct));
            lv_SearchActlist.ReSort();
        }

        private void lv_ExamineList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs when the selection is cleared. GetSelectedExamineTypeEntity then
            // gives null and the fields are blanked.
            ExamineTypeEntity entity = GetSelectedExamineTypeEntity();
            LoadSelectedExamineType(entity);
            lv_ActList.ReSort();
            lv_MedicineList.ReSort();
            lv_SearchActlist.ReSort();
        }
        
        private void cbb_Precription_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The blank entry from LoadPrescription clears the medicine list. Any other entry
            // shows its FKtbParamPrescription_Medicine links.
            ParamPrescriptionEntity entity = cbb_Precription.SelectedValue as ParamPrescriptionEntity;
            if (entity.ParamPrescriptionName != "")
            {
                LoadListViewMedicine(entity.FKtbParamPrescription_Medicine);
            }
            else lv_MedicineList.Items.Clear();
            lv_MedicineList.ReSort();
        }

        /// <summary>
        /// Editing needs a selected type. isInsertMode set to false makes Save update it and makes act
        /// changes apply to its links.
        /// </summary>
        private void ModifyExamineType()
        {
            if (lv_ExamineList.SelectedItems.Count > 0)
            {
                FormState(true);
                // lv_ActList already holds the template's acts, so this check fills the search
                // list with only the acts not yet linked.
                cb_AllAct.Checked = true;
                isInsertMode = false;
                txt_ExamineName.Focus();
            }
            else ExMessageBox.Show("Bạn phải chọn kiểu khám cần sửa.", "Cảnh báo.");
        }

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            ModifyExamineType();
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            SaveExamineType();
        }

        /// <summary>
        /// A template is deleted only when SelectExaminationByExamineType returns no examinations
        /// for it, and only after a Yes confirmation. Any exception from the check or the delete is
        /// shown as a message.
        /// </summary>
        private void bt_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                IBusinessServices businessService = BusiService();
                ExamineTypeEntity entity = GetSelectedExamineTypeEntity();
                if (entity != null)
                {
                    IList<ExaminationEntity> listExamination = businessService.SelectExaminationByExamineType(entity);
                    if (listExamination.Count == 0)
                    {
                        DialogResult res = ExMessageBox.Show("Bạn có chắc muốn xóa không?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == DialogResult.Yes)
                        {
                            IParamServices paramService = ParamService();
                            paramService.DeleteExamineType(entity);

                            // Removes the same row whose Tag was deleted, then selects the first
                            // remaining row so the detail panel is refilled.
                            lv_ExamineList.SelectedItems[0].Remove();
                            if (lv_ExamineList.Items.Count > 0) lv_ExamineList.Items[0].Selected = true;
                            SetDirty(true);
                        }
                    }
                    else
                        ExMessageBox.Show("Không được xóa kiểu khám này", "Thông báo");
                }
                else
                    ExMessageBox.Show("Bạn phải chọn kiểu khám cần xóa", "Thông báo");
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
            }
        }

        private void ExamineParam_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            // bt_Close is also the form's CancelButton with DialogResult.Cancel; the click closes
            // the form explicitly.
            this.Close();
        }

        private void lv_ExamineList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void lv_SearchActlist_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking a search row does the same as the Choose button.
            ChooseAct();
        }

        private void ExamineParam_Load(object sender, EventArgs e)
        {

        }

        private void bntSearch_Click(object sender, EventArgs e)
        {
            this.SearchingExamineParam();
        }

        /// <summary>
        /// Trims the search text. A non-empty name queries by name; a blank box reloads every
        /// template with the same false flag used by ListAllExamineType. Both results go through
        /// ViewAllExaminationType.
        /// </summary>
        private void SearchingExamineParam()
        {
            IParamServices paramService = this.ParamService();
            try
            {
                if (this.txtNameSearch.Text.Trim() != "")
                {
                    IList<ExamineTypeEntity> list = paramService.SelectExamineTypeByName(txtNameSearch.Text.Trim());
                    ViewAllExaminationType(list);
                }
                else
                {
                    IList<ExamineTypeEntity> list = paramService.SelectAllExamineType(false);
                    ViewAllExaminationType(list);
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike LoadExamineTypeList, it accepts a null list, marks the first item selected before
        /// adding it, and does not re-sort.
        /// </summary>
        private void ViewAllExaminationType(IList<ExamineTypeEntity> listExaminationType)
        {
            this.lv_ExamineList.Items.Clear();
            ListViewItem item = null;
            if (listExaminationType != null)
            {
                for (int i = 0; i < listExaminationType.Count; i++)
                {
                    item = new ListViewItem(new string[] { listExaminationType[i].Id.ToString(), listExaminationType[i].ExamineTypeName });
                    item.Tag = listExaminationType[i];
                    if (i == 0) item.Selected = true;  
                    this.lv_ExamineList.Items.Add(item);
                }
            }
        }

        private void txtNameSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Return)
                this.SearchingExamineParam();
        }
        
    }
}
