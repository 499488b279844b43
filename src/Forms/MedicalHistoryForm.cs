/*
 * Keeps the catalogue of clinical record entries, which a user browses, searches, adds to,
 * modifies and deletes. Entries come from the IParamServices built by AbstractServiceFactory and
 * are cached in _list_clinical. They are drawn as list view rows that carry each entity in their
 * Tag, and LoadMedicalHistoryInfor shows the selected row in the text boxes. EnableControls
 * switches between browse and edit mode and sets the editing flag, which makes the Monitor insert,
 * update and delete handlers skip their refresh. A refresh needs LoadMedicalHistory() to fetch
 * before LoadMedicalHistory(int) draws and selects, and Save picks insert or update by whether a
 * row is selected, which is why Add clears the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Monitors;
using Monitors.Events;
using Monitors.Handlers;
using Communication.Function;
using BaseImplementModule.Commons.Forms;
using Entities;
using ISevicesLib.Factories;
using ISevicesLib;
using AppcationExceptions;
using Translator;
using SupportLibrary.Forms;
using ParamManager.Commons;

namespace ParamManager.Functions.Forms
{
    /// <summary>
    /// Danh mục bệnh lý
    /// </summary>
    public partial class MedicalHistoryForm : BaseDialog
    {
        /// <summary>
        /// Holds the last full fetch of entries. Only LoadMedicalHistory() fills it, and it is read
        /// when rows are drawn and when a row is chosen after a delete; search results are drawn
        /// without replacing it.
        /// </summary>
        private IList<ClinicalRecordEntity> _list_clinical = new List<ClinicalRecordEntity>();
        // True while an entry is added or modified; the monitor handlers then leave the list as it is.
        private bool editing = false;

        public MedicalHistoryForm()
        {
            InitializeComponent();
            FunctionID = Constants.MEDICAL_HISTORY_PARAM_MANAGER_ID;
        }

        /// <summary>
        /// Column 0 gets the Normal header style, and the three Monitor change events are tied to
        /// the handlers below so the list follows stored changes.
        /// </summary>
        public override void connectHandler()
        {
            lv_ClinicalRecord.setColumnStyle(0, ListViewSorter.HeaderStyles.Normal);

            this.Monitor.OnInsertClinicalRecord += new ChangeEntityEventHandler(Monitor_OnInsertClinicalRecord);
            this.Monitor.OnUpdateClinicalRecord += new ChangeEntityEventHandler(Monitor_OnUpdateClinicalRecord);
            this.Monitor.OnDeleteClinicalRecord += new ChangeEntityEventHandler(Monitor_OnDeleteClinicalRecord);
        }

        private void Monitor_OnInsertClinicalRecord(DataChangedEvent e)
        {
            // While an entry is added or modified the list is locked and left as it is, since
            // selecting another row would make Save update that row.
            if (editing) return;
            // Fetches first, then draws the rows and selects the inserted entry by its Id, so the
            // new row is the selected one after the redraw.
            LoadMedicalHistory();
            ClinicalRecordEntity changedRecord = e.Entity as ClinicalRecordEntity;
            LoadMedicalHistory(changedRecord.Id);       
        }

        private void Monitor_OnUpdateClinicalRecord(DataChangedEvent e)
        {
            // Left as it is while an entry is edited, as on insert.
            if (editing) return;
            // The list is fetched again, as on insert, so the changed values show even when the
            // rows on screen came from a search.
            LoadMedicalHistory();
            ClinicalRecordEntity changedRecord = e.Entity as ClinicalRecordEntity;
            LoadMedicalHistory(changedRecord.Id);
        }

        private void Monitor_OnDeleteClinicalRecord(DataChangedEvent e)
        {
            // Left as it is while an entry is edited, as on insert.
            if (editing) return;
            try
            {
                // If the fetched list is empty, _list_clinical[0] throws and the catch runs
                // LoadMedicalHistoryInfor on the view that LoadMedicalHistory() just emptied,
                // which clears the text boxes.
                LoadMedicalHistory();
                ClinicalRecordEntity deletedRecord = e.Entity as ClinicalRecordEntity;
                // The first entry is the starting candidate; the loop then looks for the entry
                // with the largest Id still below the deleted one. Example: with ids 1, 2, 4, 5
                // and 3 deleted, the gap starts at 2 for id 1, id 2 narrows it to 1, and id 4 ends
                // the scan, so id 2 is selected. When the deleted Id is below every entry, the gap
                // starts negative, the first entry ends the scan and it stays the one selected.
                int smallestGap = deletedRecord.Id - _list_clinical[0].Id;
                int idToSelect = _list_clinical[0].Id;
                for (int i = 0; i < _list_clinical.Count; i++)
                {
                    if (_list_clinical[i].Id < deletedRecord.Id)
                    {
                        if (deletedRecord.Id - _list_clinical[i].Id < smallestGap)
                        {
                            smallestGap = deletedRecord.Id - _list_clinical[i].Id;
                            idToSelect = _list_clinical[i].Id;
                        }
                    }
                    else
                    {
                        // The scan stops at the first entry whose Id is not below the deleted one,
                        // so it finds the nearest lower Id only when entries come in ascending Id
                        // order.
                        break;
                    }
                }
                LoadMedicalHistory(idToSelect);
            }
            catch { LoadMedicalHistoryInfor(); }
        }

        /// <summary>
        /// Load danh sách bệnh lý
        /// </summary>
        public void LoadMedicalHistory()
        {
            // Only the list view is cleared here; LoadMedicalHistory(int) draws the rows, so this
            // call must be followed by it or the view stays empty.
            lv_ClinicalRecord.Items.Clear();
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices service = factory.CreateParamServices();
            _list_clinical = service.SelectAllClinicalRecordEntity();
        }

        /// <summary>
        /// Load danh sách bệnh lý và chọn bệnh lý cần thêm hay sửa
        /// </summary>
        /// <param name="idMedical"></param>
        public void LoadMedicalHistory(int idMedical)
        {
            // Draws every cached entry as a row with its Id and name and keeps the entity in Tag
            // for the code that reads the selection. An idMedical that matches no entry falls to
            // the first row, as with the 0 passed by LoadData and by Cancel after Add.
            ClinicalRecordEntity clinicalRecord = null;
            ListViewItem item = null;
            lv_ClinicalRecord.Items.Clear();
            if (_list_clinical.Count > 0)
            {
                for (int i = 0; i < _list_clinical.Count; i++)
                {
                    clinicalRecord = _list_clinical[i];
                    item = new ListViewItem(new String[] { clinicalRecord.Id.ToString(), 
                        clinicalRecord.ClinicalRecordName});

                    item.Tag = clinicalRecord;
                    if (idMedical == clinicalRecord.Id)
                    {
                        item.Selected = true;
                    }
                    lv_ClinicalRecord.Items.Add(item);
                }
            }
            // When no item matched idMedical, the first row is selected instead. An empty list
            // selects nothing.
            if (lv_ClinicalRecord.SelectedItems.Count <= 0 && lv_ClinicalRecord.Items.Count > 0)
            {
                lv_ClinicalRecord.Items[0].Selected = true;
            }
            // Sorting runs after all items are added, so the order shown is the sorter's current column and
            // order, not the order of _list_clinical.
            lv_ClinicalRecord.ReSort();
        }

        private bool checkpermission()
        {
            // Returns true when no other function on the main frame is in edit mode. Otherwise the
            // user is asked to end that edit: Yes ends it and returns true, and No returns false
            // and leaves it as it is.
            IFunction editingFunction = Module.Mainframe.mainframeIsEdit();
            if (editingFunction == null)
                return true;

            DialogResult yesno = ExMessageBox.Show("Chức năng " + editingFunction.FunctionName + " đang soạn thảo," +
                " bạn phải kết thúc soạn thảo!", "Thông báo", MessageBoxButtons.YesNo);
            if (yesno == DialogResult.Yes)
            {
                Module.Mainframe.endEditOnMainframe();
                return true;
            }
            return false;
        }

        public override void LoadData()
        {
            try
            {
                // Fetches, draws with the first row selected unless some entry has Id 0, fills the
                // fields from that row and starts in browse mode.
                LoadMedicalHistory();
                LoadMedicalHistory(0);
                LoadMedicalHistoryInfor();
                EnableControls(false);
                // EnableControls(false) has already turned off Save and Cancel, and read-only mode
                // also turns off Add, Modify and Delete, so no way into editing is left.
                if (IsReadOnly)
                {
                    bt_Add.Enabled = false;
                    bt_Delete.Enabled = false;
                    bt_Modify.Enabled = false;
                    // A failure anywhere in loading is shown below, and these buttons can stay
                    // enabled if an earlier step throws.
                    bt_Cancel.Enabled = false;
                    bt_Save.Enabled = false;
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Load thông tin bệnh lý
        /// </summary>
        public void LoadMedicalHistoryInfor()
        {
            // Fills the three text boxes from the selected row's entity, or from the first row
            // when nothing is selected, as right after Add clears the selection. With no rows the
            // boxes are emptied.
            ClinicalRecordEntity recordEntity = null;

            if (lv_ClinicalRecord.Items.Count > 0)
            {
                if (lv_ClinicalRecord.SelectedItems.Count > 0)
                {
                    try
                    {
                        recordEntity = lv_ClinicalRecord.SelectedItems[0].Tag as ClinicalRecordEntity;
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        recordEntity = lv_ClinicalRecord.Items[0].Tag as ClinicalRecordEntity;
                    }
                    catch { }
                }
                // The Tag is read as a ClinicalRecordEntity; every row this form draws sets one.
                txtID.Text = recordEntity.Id.ToString();
                txtName.Text = recordEntity.ClinicalRecordName;
                txtDescription.Text = recordEntity.Description;
            }
            else
            {
                txtID.Text = "";
                txtName.Text = "";
                txtDescription.Text = "";
            }
        }

        /// <summary>
        /// Enable các Controls
        /// </summary>
        /// <param name="enable"></param>
        public void EnableControls(bool enable)
        {
            // true is edit mode: the list is disabled, so the selection that Save uses to choose
            // insert or update cannot change, and only Save and Cancel can be used. false is
            // browse mode, with Add, Modify and Delete usable and the input boxes disabled.
            editing = enable;
            bt_Add.Enabled = !enable;
            bt_Modify.Enabled = !enable;
            bt_Delete.Enabled = !enable;
            bt_Cancel.Enabled = enable;
            bt_Cancel.Visible = enable;
            bt_Save.Enabled = enable;
            bt_Save.Visible = enable;
            lv_ClinicalRecord.Enabled = !enable;
            lv_ClinicalRecord.Focus();
            lv_ClinicalRecord.TabIndex = 0;
            // txtID is read-only from the designer, so enabling it lets the id be shown and
            // focused but not typed.
            txtID.Enabled = enable;
            txtDescription.Enabled = enable;
            txtName.Enabled = enable;
        }

        /// <summary>
        /// Tạo mã mới cho bệnh lý (tạo id)
        /// </summary>
        public int CreateNewClinicalID()
        {
            // The next id is the largest stored Id plus one, taken from a fresh fetch rather than
            // _list_clinical. Example: ids 3, 7, 5 give 8. An empty list gives 1, and so does a
            // list of only negative ids, since the maximum starts at 0. The fetch sits outside the
            // try, so a service failure reaches the caller.
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices service = factory.CreateParamServices();
            IList<ClinicalRecordEntity> lstClinical = service.SelectAllClinicalRecordEntity();
            int max_ID_Code = 0;

            try
            {
                for (int i = 0; i < lstClinical.Count; i++)
                {
                    if (max_ID_Code <= lstClinical[i].Id)
                        max_ID_Code = lstClinical[i].Id;
                }
                max_ID_Code = max_ID_Code + 1;
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
            return max_ID_Code;
        }

        /// <summary>
        /// Xoá bệnh lý
        /// </summary>
        /// <returns>true only when the entry was deleted</returns>
        public bool DeleteClinical()
        {

            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices service = factory.CreateParamServices();
                // With nothing selected a prompt is shown and false returned. Otherwise the user
                // must confirm, and only Yes deletes the entity held in the selected row's Tag. A
                // No answer and a shown error both return false.
                if (lv_ClinicalRecord.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một Bệnh lý cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (DialogResult.Yes == ExMessageBox.Show("Bạn có chắc chắn muốn xoá hay không?", "Thông báo",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        ClinicalRecordEntity clinicalRecord = lv_ClinicalRecord.SelectedItems[0].Tag as ClinicalRecordEntity;
                        // This method does not touch the list view; the row goes away only when a
                        // refresh redraws it.
                        service.DeleteClinicalRecord(clinicalRecord);
                        return true;
                    }
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            // Edit mode comes first, so the list is disabled. The selection is then cleared, which
            // makes Save insert and lets TestClinicalIDCode check the id against every entry. With
            // no row selected, SelectedItems[0] throws and the empty catch ignores it.
            EnableControls(true);
            try
            {
                lv_ClinicalRecord.SelectedItems[0].Selected = false;
            }
            catch { }
            // Clearing the selection can raise SelectedIndexChanged, which fills the boxes from
            // the first row; setting the boxes afterwards replaces those values. The id shown is
            // only a preview, since the insert computes the id again at save time.
            int ID = CreateNewClinicalID();
            txtID.Text = ID.ToString();
            txtName.Text = "";
            txtDescription.Text = "";
            txtName.Focus();
        }

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                // Modify needs a selected row. That row stays selected through edit mode, so Save
                // updates its entity, and the id box is disabled so the entry keeps its Id.
                if (lv_ClinicalRecord.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một Bệnh lý cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    EnableControls(true);
                    txtID.Enabled = false;
                    txtName.Focus();
                }
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        private void bt_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // Leaving edit mode first clears the editing flag, so the Monitor handlers do not
                // skip the refresh that follows a delete.
                EnableControls(false);
                // The form is marked dirty only when the entry was deleted.
                if (DeleteClinical())
                    this.SetDirty(true);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Browse mode comes first, which clears the editing flag so the change handlers
                // can refresh after the save. It leaves the selection unchanged, and
                // InsertOrUpdateClinicalRecord uses that selection to pick insert or update. A
                // failed check goes back to edit mode with the user's input kept.
                EnableControls(false);
                if (CheckDataInput())
                {
                    // A save that failed and showed its error goes back to edit mode, unsaved.
                    if (!InsertOrUpdateClinicalRecord())
                    {
                        EnableControls(true);
                        return;
                    }
                    this.SetDirty(true);
                }
                else
                {
                    EnableControls(true);
                }
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Kiểm tra xem là sửa hay là thêm
        /// </summary>
        /// <returns>false when the service call failed and its error was shown</returns>
        public bool InsertOrUpdateClinicalRecord()
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices service = factory.CreateParamServices();
                ClinicalRecordEntity clinicalRecord = new ClinicalRecordEntity();
                // A selected row means update. Its Tag entity is changed in place, so the cached
                // entry and the row keep the new values even if the service call then fails, until
                // a refetch. Convert.ToInt32 parses the Id from txtID; text that is not a number
                // throws and is shown through the second catch.
                if (lv_ClinicalRecord.SelectedItems.Count > 0)
                {
                    clinicalRecord = lv_ClinicalRecord.SelectedItems[0].Tag as ClinicalRecordEntity;
                    clinicalRecord.Id = Convert.ToInt32(txtID.Text.Trim());
                    clinicalRecord.ClinicalRecordName = txtName.Text;
                    clinicalRecord.Description = txtDescription.Text;
                    service.UpdateClinicalRecord(clinicalRecord);
                }
                else
                {
                    // No selection means insert. The id is computed anew rather than read from
                    // txtID, so the stored id can differ from the one shown if entries were added
                    // after Add was pressed.
                    clinicalRecord.Id = CreateNewClinicalID();
                    clinicalRecord.ClinicalRecordName = txtName.Text;
                    clinicalRecord.Description = txtDescription.Text;
                    service.InsertClinicalRecord(clinicalRecord);
                }
                return true;
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        private void bntSearch_Click(object sender, EventArgs e)
        {
            SearchingMedicalHistory();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                EnableControls(false);
                // The id box stays locked with the other fields. The list, left as it was while
                // editing, is fetched again and the selected entry shown as stored, dropping the
                // discarded input; after Add, the first one.
                txtID.Enabled = false;
                int id = lv_ClinicalRecord.SelectedItems.Count > 0 ? (lv_ClinicalRecord.SelectedItems[0].Tag as ClinicalRecordEntity).Id : 0;
                LoadMedicalHistory();
                LoadMedicalHistory(id);
                LoadMedicalHistoryInfor();
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lv_ClinicalRecord_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on each selection change, including when the selection is cleared, so the boxes
            // follow the selection and show the first row when none is selected.
            LoadMedicalHistoryInfor();
        }

        private IList<ClinicalRecordEntity> SelectClinicalRecordByName(IList<ClinicalRecordEntity> listClinical, string name)
        {
            // Keeps the entries whose name equals name exactly, case included. An empty name
            // returns the given list itself rather than a copy. A null name is not empty and
            // matches only entries whose name is null.
            IList<ClinicalRecordEntity> list = new List<ClinicalRecordEntity>();

            if (name != "")
            {
                for (int i = 0; i < listClinical.Count; i++)
                {
                    if (name == listClinical[i].ClinicalRecordName)
                    {
                        list.Add(listClinical[i]);
                    }
                }
                return list;
            }
            else
            {
                return listClinical;
            }
        }

        private void ViewAllClinicalRecord(IList<ClinicalRecordEntity> listClinical)
        {
            // Draws the given rows with the first one selected, or no rows for null. Unlike
            // LoadMedicalHistory(int), it neither replaces _list_clinical nor calls ReSort, so the
            // cache keeps the last full fetch.
            lv_ClinicalRecord.Items.Clear();
            if (listClinical != null)
            {
                ListViewItem viewItem = null;
                for (int i = 0; i < listClinical.Count; i++)
                {
                    viewItem = new ListViewItem(new string[] { "" + listClinical[i].Id, 
                                                listClinical[i].ClinicalRecordName });
                    viewItem.Tag = listClinical[i];
                    if (i == 0)
                        viewItem.Selected = true;
                    lv_ClinicalRecord.Items.Add(viewItem);

                }
            }
        }

        /// <summary>
        /// Kiểm tra input text
        /// </summary>
        /// <returns></returns>
        public bool CheckDataInput()
        {
            // The checks run in order and stop at the first failure: an empty id, then an id
            // already used by another entry, then a name that is blank after trimming. Each
            // failure shows a message, returns to edit mode and focuses the field concerned. The
            // name is trimmed only for this check and is saved as typed.
            bool isValid = false;

            try
            {
                if (txtID.Text == "")
                {
                    ExMessageBox.Show("Bạn phải nhập mã Bệnh lý!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableControls(true);
                    txtID.Focus();
                }
                else if (TestClinicalIDCode(txtID.Text))
                {
                    ExMessageBox.Show("Mã này đã tồn tại!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableControls(true);
                    txtID.Focus();
                }
                else if (txtName.Text.Trim() == "")
                {
                    ExMessageBox.Show("Tên Bệnh lý không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableControls(true);
                    txtName.Focus();
                }
                else
                {
                    isValid = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return isValid;
        }

        /// <summary>
        /// Kiểm tra xem mã Bệnh lý có bị trùng hay không
        /// </summary>
        /// <param name="IDCode"></param>
        /// <returns></returns>
        public bool TestClinicalIDCode(string IDCode)
        {
            // Ids are compared as text against a fresh fetch. Example: with entry 5 selected for
            // Modify, IDCode "5" skips entry 5 and returns false; after Add, with no selection and
            // ids up to 7, IDCode "8" finds no match. A fetch failure is shown and returns false,
            // so validation goes on to the name check.
            bool isDuplicate = false;
            try
            {
                string selectedId = "";
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices service = factory.CreateParamServices();
                IList<ClinicalRecordEntity> lstClinical = service.SelectAllClinicalRecordEntity();
                ClinicalRecordEntity recordEntity = null;
                // IDCode is a duplicate when another entry has it. The selected row's own id is
                // not counted, so a modified entry passes; on Add no row is selected.
                if (lv_ClinicalRecord.SelectedItems.Count > 0)
                {
                    recordEntity = lv_ClinicalRecord.SelectedItems[0].Tag as ClinicalRecordEntity;
                    selectedId = recordEntity.Id.ToString();
                }
                for (int i = 0; i < lstClinical.Count; i++)
                {
                    if (lstClinical[i].Id.ToString().Equals(IDCode) && lstClinical[i].Id.ToString() != selectedId)
                    {
                        isDuplicate = true;
                        break;
                    }
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return isDuplicate;
        }

        private void SearchingMedicalHistory()
        {
            // A trimmed, non-empty search text asks the service for entries by that name, and an
            // empty one fetches every entry; either result is drawn by ViewAllClinicalRecord. The
            // factory calls sit outside the try, so their failures reach the caller.
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices service = factory.CreateParamServices();

            try
            {
                IList<ClinicalRecordEntity> listClinical;
                if (txtClinicalRecordNameSearch.Text.Trim() != "")
                {
                    listClinical = service.SelectClinicalRecordByName(txtClinicalRecordNameSearch.Text.Trim());
                    ViewAllClinicalRecord(listClinical);
                }
                else
                {
                    listClinical = service.SelectAllClinicalRecordEntity();
                    ViewAllClinicalRecord(listClinical);
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtClinicalRecordNameSearch_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtClinicalRecordNameSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the search button.
            if (e.KeyCode == Keys.Enter)
            {
                SearchingMedicalHistory();
            }
        }
    }
}
