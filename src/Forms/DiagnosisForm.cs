/*
 * Maintains a catalogue of diagnosis entries in a dialog with a sortable list on the left, id,
 * name and description fields on the right, and add, modify, delete, save, cancel and search
 * buttons. Entries are fetched from the param service into a cached list, the list view is drawn
 * from that cache, and the selected row's Tag entity fills the fields. Add and Modify switch to
 * edit mode, which locks the list. Save validates the input and then inserts or updates through
 * the service, and Delete asks the service to remove the selected entry. After a save or delete,
 * the list is redrawn by the Monitor change notifications, and those notifications are ignored
 * while an entry is being edited.
 */
#region
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppcationExceptions;
using BaseImplementModule.Commons.Forms;
using Communication.Function;
using Entities;
using ISevicesLib.Factories;
using Monitors.Events;
using ParamManager.Commons;
using ParamManager.Properties;
using SupportLibrary.Forms;

#endregion

namespace ParamManager.Functions.Forms
{
    /// <summary>
    /// Edit state lives in two places: the editing flag and the selected row. The selection decides
    /// between update and insert, and the duplicate check skips the selected entry, so any code
    /// that changes the selection changes what Save does.
    /// </summary>
    public class DiagnosisForm : BaseDialog
    {
        /// <summary>
        /// Holds the catalogue as last fetched by LoadDiagnosis(). LoadDiagnosis(int) draws rows
        /// from it, and the delete handler looks for a neighbouring id in it. Search results are
        /// drawn without replacing it.
        /// </summary>
        private IList<DiagnosisEntity> _list_Diagnosis = new List<DiagnosisEntity>();
        // True while an entry is added or modified; the monitor handlers then leave the list as it is.
        private bool editing = false;
        private Button bt_Add;
        private Button bt_Cancel;
        private Button bt_Close;
        private Button bt_Delete;
        private Button bt_Modify;
        private Button bt_Save;
        private Button bntSearch;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        /// <summary>
        /// Each row carries the id and name as text and the DiagnosisEntity in Tag. The detail
        /// fields, update, delete and duplicate check all read the entity from the selected row's
        /// Tag.
        /// </summary>
        private ListViewSorter.ExListViewSorter lv_Diagnosis;
        private TextBox txtDescription;
        private TextBox txtDiagnosisNameSearch;
        private TextBox txtID;
        private TextBox txtName;

        public DiagnosisForm()
        {
            InitializeComponent();
            FunctionID = Constants.DIAGNOSIS_ID;
        }

        /// <summary>
        /// Hides column 0, which holds each row's id text. It then subscribes the three change
        /// handlers so that inserts, updates and deletes reported by Monitor are redrawn in this
        /// list.
        /// </summary>
        public override void connectHandler()
        {
            lv_Diagnosis.setColumnStyle(0, ListViewSorter.HeaderStyles.Invisible);
            Monitor.OnInsertDiagnosis += Monitor_OnInsertDiagnosis;
            Monitor.OnUpdateDiagnosis += Monitor_OnUpdateDiagnosis;
            Monitor.OnDeleteDiagnosis += Monitor_OnDeleteDiagnosis;
        }

        private void Monitor_OnInsertDiagnosis(DataChangedEvent e)
        {
            // While an entry is added or modified the list is locked and left as it is, since
            // selecting another row would make Save update that row.
            if (editing) return;
            LoadDiagnosis();
            // The event entity's id picks the row to select, so the inserted entry ends up
            // selected after the reload.
            var diagnosis = e.Entity as DiagnosisEntity;
            LoadDiagnosis(diagnosis.Id);
        }

        private void Monitor_OnUpdateDiagnosis(DataChangedEvent e)
        {
            // Left as it is while an entry is edited, as on insert.
            if (editing) return;
            var diagnosis = e.Entity as DiagnosisEntity;
            // The list is fetched again, as on insert, so the changed values show even when the
            // rows on screen came from a search.
            LoadDiagnosis();
            LoadDiagnosis(diagnosis.Id);
        }

        private void Monitor_OnDeleteDiagnosis(DataChangedEvent e)
        {
            // Left as it is while an entry is edited, as on insert.
            if (editing) return;
            try
            {
                LoadDiagnosis();
                var deletedDiagnosis = e.Entity as DiagnosisEntity;
                // The reload runs first so the deleted entry is no longer in the list; the loop
                // then picks the nearest remaining id below it. For ids 1, 3, 7 and deleted id 5:
                // start smallestGap = 4 and idToSelect = 1, id 1 gives 4 and is skipped, id 3 gives 2 and
                // wins, id 7 stops the loop, so 3 is selected.
                var smallestGap = deletedDiagnosis.Id - _list_Diagnosis[0].Id;
                var idToSelect = _list_Diagnosis[0].Id;
                for (var i = 0; i < _list_Diagnosis.Count; i++)
                {
                    if (_list_Diagnosis[i].Id >= deletedDiagnosis.Id)
                    {
                        break;
                    }
                    if (deletedDiagnosis.Id - _list_Diagnosis[i].Id >= smallestGap)
                    {
                        continue;
                    }
                    smallestGap = deletedDiagnosis.Id - _list_Diagnosis[i].Id;
                    idToSelect = _list_Diagnosis[i].Id;
                }
                // If the deleted id was below every remaining id, the loop breaks at once and the
                // first entry stays selected. An empty list throws at index 0, the catch swallows
                // it, the view stays cleared and the fields are cleared.
                LoadDiagnosis(idToSelect);
            }
            catch
            {
                // Also reached when the fetch itself throws. LoadDiagnosis() has already cleared
                // the view by then, so the fields are emptied.
                LoadDiagnosisInfor();
            }
        }

        /// <summary>
        /// Clears the view before fetching, so a call to LoadDiagnosis(int) must follow to draw the
        /// rows again. If the fetch throws, the view stays empty and the cached list keeps its old
        /// contents.
        /// </summary>
        public void LoadDiagnosis()
        {
            lv_Diagnosis.Items.Clear();
            var factory = AbstractServiceFactory.getServiceFactory();
            var iparams = factory.CreateParamServices();

            _list_Diagnosis = iparams.SelectAllDiagnosisEntity();
        }

        /// <summary>
        /// Redraws every cached entry and marks the row whose id equals idDiagnosis. When none
        /// matches, the first row is selected instead; for example, this happens with the 0 passed
        /// by LoadData unless some entry has id 0.
        /// </summary>
        public void LoadDiagnosis(int idDiagnosis)
        {
            DiagnosisEntity diagnosis = null;
            ListViewItem item = null;
            lv_Diagnosis.Items.Clear();
            if (_list_Diagnosis.Count > 0)
            {
                for (var i = 0; i < _list_Diagnosis.Count; i++)
                {
                    diagnosis = _list_Diagnosis[i];
                    var itemString = new[]
                    {diagnosis.Id.ToString(), diagnosis.Name};

                    item = new ListViewItem(itemString) {Tag = diagnosis};
                    if (idDiagnosis == diagnosis.Id)
                    {
                        item.Selected = true;
                    }
                    lv_Diagnosis.Items.Add(item);
                }
            }
            if (lv_Diagnosis.SelectedItems.Count <= 0 && lv_Diagnosis.Items.Count > 0)
            {
                lv_Diagnosis.Items[0].Selected = true;
            }

            // The fallback row is chosen in cache order, before ReSort runs.
            lv_Diagnosis.ReSort();
        }

        /// <summary>
        /// Asks the main frame whether another function is in edit mode and returns true if none
        /// is. Otherwise a Yes/No box names that function: Yes ends its editing and returns true,
        /// and No returns false.
        /// </summary>
        private bool checkpermission()
        {
            IFunction func = Module.Mainframe.mainframeIsEdit();
            if (func == null)
            {
                return true;
            }
            DialogResult res = ExMessageBox.Show("Chức năng " + func.FunctionName +
                                                 " đang soạn thảo, bạn phải kết thúc soạn thảo!", "Thông báo",
                                                 MessageBoxButtons.YesNo);

            if (res == DialogResult.Yes)
            {
                Module.Mainframe.endEditOnMainframe();
                return true;
            }
            return false;
        }

        /// <summary>
        /// This order matters: fetch, draw and select a row, fill the details from that selection,
        /// then lock editing. An exception is shown, and the form stays partly loaded.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                LoadDiagnosis();
                LoadDiagnosis(0);
                LoadDiagnosisInfor();
                EnableControls(false);

                // Read-only access turns off every editing button. This must come after
                // EnableControls(false), which has just enabled Add, Modify and Delete.
                if (IsReadOnly)
                {
                    bt_Add.Enabled = false;
                    bt_Delete.Enabled = false;
                    bt_Modify.Enabled = false;
                    bt_Cancel.Enabled = false;
                    bt_Save.Enabled = false;
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex), "Thông báo",
                                  MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo",
                                  MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Fills the id, name and description fields from the selected row, or from the first row
        /// when none is selected, which is the case right after Add deselects. With no rows, all
        /// three fields are emptied. It runs on every selection change, including changes made in
        /// code.
        /// </summary>
        public void LoadDiagnosisInfor()
        {
            DiagnosisEntity diagnosis = null;
            if (lv_Diagnosis.Items.Count > 0)
            {
                if (lv_Diagnosis.SelectedItems.Count > 0)
                {
                    try
                    {
                        diagnosis = lv_Diagnosis.SelectedItems[0].Tag as DiagnosisEntity;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        diagnosis = lv_Diagnosis.Items[0].Tag as DiagnosisEntity;
                    }
                    catch
                    {
                    }
                }
                txtID.Text = diagnosis.Id.ToString();
                txtName.Text = diagnosis.Name;
                txtDescription.Text = diagnosis.Description;
            }
            else
            {
                txtID.Text = "";
                txtName.Text = "";
                txtDescription.Text = "";
            }
        }

        /// <summary>
        /// Switches between browse mode (false) and edit mode (true). Edit mode sets editing,
        /// disables the list so the selection that decides insert versus update cannot change,
        /// shows Save and Cancel, and enables the three fields. Browse mode reverses each of these.
        /// </summary>
        public void EnableControls(bool enable)
        {
            editing = enable;
            bt_Add.Enabled = !enable;
            bt_Modify.Enabled = !enable;
            bt_Delete.Enabled = !enable;
            bt_Cancel.Enabled = enable;
            bt_Cancel.Visible = enable;
            bt_Save.Enabled = enable;
            bt_Save.Visible = enable;

            lv_Diagnosis.Enabled = !enable;
            lv_Diagnosis.Focus();
            lv_Diagnosis.TabIndex = 0;
            txtID.Enabled = enable;
            txtDescription.Enabled = enable;
            txtName.Enabled = enable;
        }

        /// <summary>
        /// Fetches the whole catalogue again and returns the largest id plus one, so ids saved
        /// since the form loaded are counted. For example, ids 2, 9 and 4 give 10, and an empty
        /// catalogue gives 1.
        /// </summary>
        public int CreateNewDiagnosisID()
        {
            var factory = AbstractServiceFactory.getServiceFactory();
            var iparams = factory.CreateParamServices();
            var allDiagnoses = iparams.SelectAllDiagnosisEntity();
            var id = 0;
            try
            {
                for (var i = 0; i < allDiagnoses.Count; i++)
                {
                    if (id <= allDiagnoses[i].Id)
                        id = allDiagnoses[i].Id;
                }
                id = id + 1;
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }

            return id;
        }

        /// <summary>
        /// Only asks the service to delete. The list is refreshed by the delete notification, not
        /// here. Returns true only when the entry was deleted.
        /// </summary>
        public bool DeleteSelectedDiagnosis()
        {
            try
            {
                var factory = AbstractServiceFactory.getServiceFactory();
                var iparams = factory.CreateParamServices();
                if (lv_Diagnosis.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một chẩn đoán cần xóa!", "Thông báo",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Deletion goes ahead only on Yes; No falls through to return false and
                    // changes nothing.
                    var dialog = ExMessageBox.Show("Bạn có chắc chắn muốn xoá hay không?", "Thông báo",
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.Yes == dialog)
                    {
                        // MultiSelect is off, so SelectedItems[0] is the only selected row.
                        DiagnosisEntity diagnosisToDelete = lv_Diagnosis.SelectedItems[0].Tag as DiagnosisEntity;
                        iparams.DeleteDiagnosis(diagnosisToDelete);
                        return true;
                    }
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex), "Thông báo",
                                  MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo",
                                  MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return false;
        }

        /// <summary>
        /// Enters edit mode and clears the selection. With no selection, Save inserts rather than
        /// updates and the duplicate check compares against every entry.
        /// </summary>
        private void bt_Add_Click(object sender, EventArgs e)
        {
            EnableControls(true);
            try
            {
                // This throws, and the error is ignored, when no row is selected. Deselecting
                // raises SelectedIndexChanged, which refills the fields from the first row, so the
                // fields are set only after this step.
                lv_Diagnosis.SelectedItems[0].Selected = false;
            }
            catch
            {
            }

            // The id shown here is only a preview. InsertOrUpdateDiagnosis computes the id again
            // when the entry is saved.
            var newID = CreateNewDiagnosisID();
            txtID.Text = newID.ToString();
            txtName.Text = "";
            txtDescription.Text = "";
            txtName.Focus();
        }

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                if (lv_Diagnosis.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một chẩn đoán cần sửa!", "Thông báo",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                EnableControls(true);
                // An existing entry keeps its id, so its box is disabled again after
                // EnableControls enabled it.
                txtID.Enabled = false;
                txtName.Focus();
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
                EnableControls(false);
                // The form is marked dirty only when the entry was deleted.
                if (DeleteSelectedDiagnosis())
                    SetDirty(true);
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
                // Clearing editing before the service call lets the change handlers redraw for
                // this save instead of skipping it.
                EnableControls(false);
                if (CheckDataInput())
                {
                    // A save that failed and showed its error goes back to edit mode, unsaved.
                    if (!InsertOrUpdateDiagnosis())
                    {
                        EnableControls(true);
                        return;
                    }
                    SetDirty(true);
                }
                else
                {
                    // CheckDataInput already returns to edit mode for each failure it reports.
                    // This branch also covers a false result caused by an exception, which shows
                    // no message.
                    EnableControls(true);
                }
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The selection decides between update and insert: a selected row is updated in place, and
        /// with no selection a new entry is inserted. Returns false when the service call failed
        /// and its error was shown.
        /// </summary>
        public bool InsertOrUpdateDiagnosis()
        {
            try
            {
                var factory = AbstractServiceFactory.getServiceFactory();
                var iparams = factory.CreateParamServices();
                DiagnosisEntity diagnosis = new DiagnosisEntity();
                if (lv_Diagnosis.SelectedItems.Count > 0)
                {
                    diagnosis = lv_Diagnosis.SelectedItems[0].Tag as DiagnosisEntity;
                    // The id is read back from the box, which still holds the selected entry's id
                    // because Modify locks that box. The entity in the row's Tag is changed in
                    // place before it is sent.
                    diagnosis.Id = Convert.ToInt32(txtID.Text.Trim());
                    diagnosis.Name = txtName.Text;
                    diagnosis.Description = txtDescription.Text;
                    iparams.UpdateDiagnosis(diagnosis);
                }
                else
                {
                    // A fresh maximum-plus-one is taken here rather than the id shown in the box.
                    // If an entry was added elsewhere after Add was pressed, the new entry
                    // therefore still gets an unused id.
                    diagnosis.Id = CreateNewDiagnosisID();
                    diagnosis.Name = txtName.Text;
                    diagnosis.Description = txtDescription.Text;
                    iparams.InsertDiagnosis(diagnosis);
                }
                return true;
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Stop);
            }
            return false;
        }

        private void bntSearch_Click(object sender, EventArgs e)
        {
            SearchingDiagnosis();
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
                int id = lv_Diagnosis.SelectedItems.Count > 0 ? (lv_Diagnosis.SelectedItems[0].Tag as DiagnosisEntity).Id : 0;
                LoadDiagnosis();
                LoadDiagnosis(id);
                LoadDiagnosisInfor();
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

        private void lv_Diagnosis_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDiagnosisInfor();
        }

        /// <summary>
        /// Returns the entries whose Name equals name exactly, with case and spaces included. An
        /// empty name returns the input list itself rather than a copy, and a name that matches
        /// nothing gives an empty list.
        /// </summary>
        private IList<DiagnosisEntity> SelectDiagnosisByName(IList<DiagnosisEntity> diagnoses,
                                                             string name)
        {
            IList<DiagnosisEntity> list = new List<DiagnosisEntity>();
            if (name != "")
            {
                for (var i = 0; i < diagnoses.Count; i++)
                {
                    if (name == diagnoses[i].Name)
                    {
                        list.Add(diagnoses[i]);
                    }
                }
                return list;
            }
            return diagnoses;
        }

        /// <summary>
        /// Like LoadDiagnosis(int), this does not update the cached list; only
        /// LoadDiagnosis() refetches it, so a later notification redraws the full catalogue and
        /// drops the search filter. The first row in input order is selected, before any sorting.
        /// </summary>
        private void ViewAllDiagnosis(IList<DiagnosisEntity> diagnoses)
        {
            lv_Diagnosis.Items.Clear();
            // A null list leaves the view empty.
            if (diagnoses != null)
            {
                ListViewItem item = null;
                for (var i = 0; i < diagnoses.Count; i++)
                {
                    var itemString = new[]
                    {diagnoses[i].Id.ToString(), diagnoses[i].Name};

                    item = new ListViewItem(itemString) {Tag = diagnoses[i]};
                    if (i == 0)
                        item.Selected = true;
                    lv_Diagnosis.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Checks run in order, and the first failure shows its message, switches back to edit mode
        /// and focuses the offending field. A name made only of spaces is rejected; the code is
        /// checked for being empty and then for being a duplicate.
        /// </summary>
        public bool CheckDataInput()
        {
            // Any exception leaves this false, so Save returns to edit mode without showing a
            // message.
            var isValid = false;
            try
            {
                if (txtID.Text == "")
                {
                    ExMessageBox.Show("Bạn phải nhập mã chẩn đoán!", "Thông báo",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControls(true);
                    txtID.Focus();
                }
                else if (TestDiagnosisIDCode(txtID.Text))
                {
                    ExMessageBox.Show("Mã này đã tồn tại!", "Thông báo",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControls(true);
                    txtID.Focus();
                }
                else if (txtName.Text.Trim() == "")
                {
                    ExMessageBox.Show("Tên chẩn đoán không được để trống!", "Thông báo",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// Compares IDCode against a freshly fetched catalogue. The selected row's own code is not
        /// counted, so a modified entry passes; on Add no row is selected.
        /// </summary>
        public bool TestDiagnosisIDCode(string IDCode)
        {
            var isDuplicate = false;
            try
            {
                var selectedId = "";
                var factory = AbstractServiceFactory.getServiceFactory();
                var iparams = factory.CreateParamServices();
                var allDiagnoses = iparams.SelectAllDiagnosisEntity();

                if (lv_Diagnosis.SelectedItems.Count > 0)
                {
                    DiagnosisEntity selected = lv_Diagnosis.SelectedItems[0].Tag as DiagnosisEntity;
                    selectedId = selected.Id.ToString();
                }
                for (var i = 0; i < allDiagnoses.Count; i++)
                {
                    // Ids are compared as text. IDCode "12" matches an entry with id 12 unless
                    // that entry is the selected row, whose id text equals selectedId. A fetch
                    // error shows its message and leaves the result false, which counts as no
                    // duplicate.
                    if (allDiagnoses[i].Id.ToString().Equals(IDCode) && allDiagnoses[i].Id.ToString() != selectedId)
                    {
                        isDuplicate = true;
                        break;
                    }
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Stop);
            }
            return isDuplicate;
        }

        /// <summary>
        /// Looks entries up by the trimmed search text through the service, or fetches everything
        /// when the text is blank. It then draws the result with ViewAllDiagnosis, which selects
        /// the first row it draws.
        /// </summary>
        private void SearchingDiagnosis()
        {
            var factory = AbstractServiceFactory.getServiceFactory();
            var iparams = factory.CreateParamServices();
            try
            {
                IList<DiagnosisEntity> list;
                if (txtDiagnosisNameSearch.Text.Trim() != "")
                {
                    list = iparams.SelectDiagnosisByName(txtDiagnosisNameSearch.Text.Trim());
                    ViewAllDiagnosis(list);
                }
                else
                {
                    list = iparams.SelectAllDiagnosisEntity();
                    ViewAllDiagnosis(list);
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Typing alone does not search; a search runs only on Enter in this box or on the search
        /// button.
        /// </summary>
        private void txtDiagnosisNameSearch_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtDiagnosisNameSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SearchingDiagnosis();
            }
        }

        /// <summary>
        /// Disposes the designer's component container, then lets the base dialog dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. txtID is ReadOnly, so the user
        /// never types an id even when edit mode enables the box; ids come only from
        /// CreateNewDiagnosisID or the selected entry. The list allows a single full-row selection,
        /// sorts ascending and raises SelectedIndexChanged into LoadDiagnosisInfor. The name box
        /// takes up to 50 characters, the description up to 200 and the id box up to 4. The search
        /// box runs a search from its KeyDown handler when Enter is pressed.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bntSearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDiagnosisNameSearch = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lv_Diagnosis = new ListViewSorter.ExListViewSorter();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.bt_Add = new System.Windows.Forms.Button();
            this.bt_Modify = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Close = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bntSearch);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtDiagnosisNameSearch);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(555, 47);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tìm kiếm";
            // 
            // bntSearch
            // 
            this.bntSearch.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
            this.bntSearch.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bntSearch.Location = new System.Drawing.Point(266, 18);
            this.bntSearch.Name = "bntSearch";
            this.bntSearch.Size = new System.Drawing.Size(75, 23);
            this.bntSearch.TabIndex = 7;
            this.bntSearch.Text = "   &Tìm kiếm";
            this.bntSearch.UseVisualStyleBackColor = true;
            this.bntSearch.Click += new System.EventHandler(this.bntSearch_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Chẩn đoán";
            // 
            // txtDiagnosisNameSearch
            // 
            this.txtDiagnosisNameSearch.Location = new System.Drawing.Point(82, 21);
            this.txtDiagnosisNameSearch.MaxLength = 50;
            this.txtDiagnosisNameSearch.Name = "txtDiagnosisNameSearch";
            this.txtDiagnosisNameSearch.Size = new System.Drawing.Size(152, 20);
            this.txtDiagnosisNameSearch.TabIndex = 6;
            this.txtDiagnosisNameSearch.TextChanged += new System.EventHandler(this.txtDiagnosisNameSearch_TextChanged);
            this.txtDiagnosisNameSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosisNameSearch_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(268, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mã chẩn đoán";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(268, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Chẩn đoán";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(268, 167);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Mô tả";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Danh sách chẩn đoán";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(349, 129);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(218, 20);
            this.txtName.TabIndex = 7;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(349, 167);
            this.txtDescription.MaxLength = 200;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(218, 183);
            this.txtDescription.TabIndex = 8;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(349, 95);
            this.txtID.MaxLength = 4;
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(75, 20);
            this.txtID.TabIndex = 9;
            // 
            // lv_Diagnosis
            // 
            this.lv_Diagnosis.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_Diagnosis.FullRowSelect = true;
            this.lv_Diagnosis.Location = new System.Drawing.Point(12, 92);
            this.lv_Diagnosis.MultiSelect = false;
            this.lv_Diagnosis.Name = "lv_Diagnosis";
            this.lv_Diagnosis.Size = new System.Drawing.Size(234, 287);
            this.lv_Diagnosis.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Diagnosis.TabIndex = 10;
            this.lv_Diagnosis.UseCompatibleStateImageBehavior = false;
            this.lv_Diagnosis.View = System.Windows.Forms.View.Details;
            this.lv_Diagnosis.SelectedIndexChanged += new System.EventHandler(this.lv_Diagnosis_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mã";
            this.columnHeader1.Width = 65;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Chẩn đoán";
            this.columnHeader2.Width = 135;
            // 
            // bt_Add
            // 
            this.bt_Add.Image = global::ParamManager.Properties.Resources.Add_16x16;
            this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Add.Location = new System.Drawing.Point(12, 390);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(69, 23);
            this.bt_Add.TabIndex = 11;
            this.bt_Add.Text = " &Thêm";
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // bt_Modify
            // 
            this.bt_Modify.Image = global::ParamManager.Properties.Resources.Pen_16x16;
            this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Modify.Location = new System.Drawing.Point(92, 390);
            this.bt_Modify.Name = "bt_Modify";
            this.bt_Modify.Size = new System.Drawing.Size(77, 23);
            this.bt_Modify.TabIndex = 12;
            this.bt_Modify.Text = "&Sửa";
            this.bt_Modify.UseVisualStyleBackColor = true;
            this.bt_Modify.Click += new System.EventHandler(this.bt_Modify_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Image = global::ParamManager.Properties.Resources.delete1;
            this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Delete.Location = new System.Drawing.Point(178, 390);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(68, 23);
            this.bt_Delete.TabIndex = 13;
            this.bt_Delete.Text = " &Xoá";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Image = global::ParamManager.Properties.Resources.save;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Save.Location = new System.Drawing.Point(349, 356);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(75, 23);
            this.bt_Save.TabIndex = 14;
            this.bt_Save.Text = " &Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Image = global::ParamManager.Properties.Resources.cancel1;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(430, 356);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 15;
            this.bt_Cancel.Text = " &Huỷ";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Close
            // 
            this.bt_Close.Image = global::ParamManager.Properties.Resources.Close_16x16;
            this.bt_Close.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Close.Location = new System.Drawing.Point(490, 390);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 23);
            this.bt_Close.TabIndex = 16;
            this.bt_Close.Text = " &Đóng";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // DiagnosisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 426);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.bt_Modify);
            this.Controls.Add(this.bt_Add);
            this.Controls.Add(this.lv_Diagnosis);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "DiagnosisForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Danh mục chẩn đoán";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
