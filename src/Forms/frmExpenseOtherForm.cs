/*
 * Maintains a list of expense entries, each with an Id, a name and a description, through the
 * IParamServices that AbstractServiceFactory creates. _list_expenseOther caches the last fetched
 * list. LoadExpenseOther() refreshes that cache, LoadExpenseOther(id) draws it into
 * lv_ExpenseOther and selects a row, and LoadExpenseOtherInfor copies the selected row's entity
 * into the text boxes; LoadData, Cancel and the handlers call them in that order.
 * EnableControlsExpense switches between view and edit mode and sets the editing flag that the
 * Monitor handlers check. Save inserts when no row is selected and updates the selected row's
 * entity otherwise, so Add clears the selection first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SupportLibrary.Forms;
using Entities;
using AppcationExceptions;
using Translator;
using ParamManager.Properties;
using ParamManager.Commons;
using ISevicesLib.Factories;
using ListViewSorter;

namespace ParamManager.Functions.Forms
{
    public partial class frmExpenseOtherForm : BaseImplementModule.Commons.Forms.BaseDialog
    {
        /// <summary>
        /// Holds every entity from the last LoadExpenseOther() call; LoadExpenseOther(int) and the
        /// delete handler read it, while search results never replace it.
        /// </summary>
        private IList<ExpenseOtherEntity> _list_expenseOther = new List<ExpenseOtherEntity>();
        // True while an entry is added or modified; the monitor handlers then leave the list as it is.
        private bool editing = false;

        public frmExpenseOtherForm()
        {
            InitializeComponent();
            FunctionID = Constants.EXPENSE_OTHER_PARAM_MANAGER_ID;
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Load Data va kết nối hanler

        public override void LoadData()
        {
            try
            {
                LoadExpenseOther();
                // Id 0 matches no row unless an entity has Id 0, so the fallback in
                // LoadExpenseOther(int) selects the first row.
                LoadExpenseOther(0);
                LoadExpenseOtherInfor();
                EnableControlsExpense(false);
                // This must come after EnableControlsExpense(false), which turns Add, Modify and
                // Delete back on; read-only users then end with all five edit buttons disabled.
                if (IsReadOnly)
                {
                    bt_Add.Enabled = false;
                    bt_Delete.Enabled = false;
                    bt_Modify.Enabled = false;
                    bt_Cancel.Enabled = false;
                    bt_Save.Enabled = false;
                }
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void connectHandler()
        {
            lv_ExpenseOther.setColumnStyle(0, HeaderStyles.Numberic);
            // Each of the three handlers returns early while editing is true; otherwise it
            // refetches the list and reselects a row.
            Monitor.OnInsertExpenseOther +=
                new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnInsertExpenseOther);
            Monitor.OnUpdateExpenseOther +=
                new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdateExpenseOther);
            Monitor.OnDeleteExpenseOther +=
                new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeleteExpenseOther);
        }
        private void Monitor_OnInsertExpenseOther(Monitors.Events.DataChangedEvent e)
        {
            // While an entry is added or modified the list is locked and left as it is, since
            // selecting another row would make Save update that row.
            if (editing) return;
            // The cache is fetched again before drawing, because LoadExpenseOther(int) only
            // renders what _list_expenseOther already holds.
            LoadExpenseOther();
            ExpenseOtherEntity expenseOther = e.Entity as ExpenseOtherEntity;
            // Reselecting the inserted entity's Id makes the new row the current one and fills the
            // text boxes with it.
            LoadExpenseOther(expenseOther.Id);

        }
        /// <summary>
        /// An update refetches the list, so the changed values show, and reselects the changed Id.
        /// </summary>
        private void Monitor_OnUpdateExpenseOther(Monitors.Events.DataChangedEvent e)
        {
            // Left as it is while an entry is edited, as on insert.
            if (editing) return;
            LoadExpenseOther();
            ExpenseOtherEntity expenseOther = e.Entity as ExpenseOtherEntity;
            LoadExpenseOther(expenseOther.Id);

        }
        /// <summary>
        /// After a delete, this selects the closest remaining Id below the deleted one. For Ids 1,
        /// 3, 7 and a deleted 5: minDifference starts at 4, Id 3 gives 2, and Id 7 stops the loop, so 3 is
        /// selected. The early break assumes the list is ascending by Id. If no lower Id exists,
        /// the first row stays chosen. An empty list throws on index 0; the fields are then cleared.
        /// </summary>
        private void Monitor_OnDeleteExpenseOther(Monitors.Events.DataChangedEvent e)
        {
            // Left as it is while an entry is edited, as on insert.
            if (editing) return;
            try
            {
                LoadExpenseOther();
                ExpenseOtherEntity deletedExpense = e.Entity as ExpenseOtherEntity;
                int minDifference = deletedExpense.Id - _list_expenseOther[0].Id;
                int idToSelect = _list_expenseOther[0].Id;
                for (int i = 0; i < _list_expenseOther.Count; i++)
                {
                    if (_list_expenseOther[i].Id < deletedExpense.Id)
                    {
                        if (deletedExpense.Id - _list_expenseOther[i].Id < minDifference)
                        {
                            minDifference = deletedExpense.Id - _list_expenseOther[i].Id;
                            idToSelect = _list_expenseOther[i].Id;
                        }
                    }
                    else
                        break;
                }
                LoadExpenseOther(idToSelect);

            }
            catch { LoadExpenseOtherInfor(); }
        }
        #endregion
		#region Công việc trên tab khoản chi khác

        /// <summary>
        /// The rows are cleared before the fetch, so the list stays empty until
        /// LoadExpenseOther(int) redraws it from the new cache; every caller in this class makes
        /// that second call next.
        /// </summary>
        public void LoadExpenseOther()
        {
            lv_ExpenseOther.Items.Clear();
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();

            ISevicesLib.IParamServices expenseServices = serviceFactory.CreateParamServices();
            _list_expenseOther = expenseServices.SelectAllExpenseOtherEntity();
            
        }
        /// <summary>
        /// Builds one row per cached entity, stores the entity in the row's Tag for the other
        /// methods to read back, and marks the row whose Id equals id. If no row matched, the first
        /// row is selected instead; with an empty cache Items[0] throws and the empty catch leaves
        /// nothing selected. ReSort is called after every row has been added.
        /// </summary>
        public void LoadExpenseOther(int id)
        {
            ExpenseOtherEntity expenseOtherEntity = null;
            ListViewItem item = null;
            lv_ExpenseOther.Items.Clear();
            if (_list_expenseOther.Count > 0)
            {
                for (int i = 0; i < _list_expenseOther.Count; i++)
                {
                    expenseOtherEntity = _list_expenseOther[i];
                    item = new ListViewItem(new string[] { expenseOtherEntity.Id.ToString(), expenseOtherEntity.ExpenseOtherName });
                    item.Tag = expenseOtherEntity;
                    if (id == expenseOtherEntity.Id)
                    {
                        item.Selected = true;
                    }
                    lv_ExpenseOther.Items.Add(item);
                }
            }
            // Also reached when id matches nothing, for example 0 from LoadData, or from Cancel
            // after Add cleared the selection.
            if (lv_ExpenseOther.SelectedItems.Count <= 0)
            {
                try
                {
                    lv_ExpenseOther.Items[0].Selected = true;
                }
                catch { }
            }
            lv_ExpenseOther.ReSort();
        }

        /// <summary>
        /// Shows the selected row's entity, or the first row's when nothing is selected, and clears
        /// all three boxes when the list has no rows.
        /// </summary>
        public void LoadExpenseOtherInfor()
        {
            ExpenseOtherEntity expenseOtherEntity = null;
            if (lv_ExpenseOther.Items.Count > 0)
            {
                if (lv_ExpenseOther.SelectedItems.Count > 0)
                {
                    try
                    {
                        expenseOtherEntity = lv_ExpenseOther.SelectedItems[0].Tag as ExpenseOtherEntity;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        expenseOtherEntity = lv_ExpenseOther.Items[0].Tag as ExpenseOtherEntity;
                    }
                    catch
                    {
                    }
                }
                txtID.Text = expenseOtherEntity.Id.ToString();
                txtName.Text = expenseOtherEntity.ExpenseOtherName;
                txtDescription.Text = expenseOtherEntity.Description;
            }
            else
            {
                txtID.Text = "";
                txtName.Text = "";
                txtDescription.Text = "";
            }

        }

        /// <summary>
        /// True enters edit mode: Add, Modify, Delete and the list are disabled, Save and Cancel
        /// are shown, name and description become editable, and editing is set so the monitor
        /// handlers skip refreshes; false reverses each of these. txtID is never changed here, so
        /// Modify and Cancel set its Enabled state themselves.
        /// </summary>
        public void EnableControlsExpense(bool enable)
        {
            editing = enable;
            bt_Add.Enabled = !enable;
            bt_Modify.Enabled = !enable;
            bt_Delete.Enabled = !enable;
            bt_Cancel.Enabled = enable;
            bt_Cancel.Visible = enable;
            bt_Save.Enabled = enable;
            bt_Save.Visible = enable;

            lv_ExpenseOther.Enabled = !enable;
            lv_ExpenseOther.Focus();
            lv_ExpenseOther.TabIndex = 0;

            txtDescription.Enabled = enable;
            txtName.Enabled = enable;

        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            EnableControlsExpense(true);
            try
            {
                // Clearing the selection is what later sends Save down the insert path; when
                // nothing was selected, the empty catch absorbs the index error.
                lv_ExpenseOther.SelectedItems[0].Selected = false;
            }
            catch
            {
            }
            // For stored Ids 1, 3 and 7 this shows 8.
            int newID = CreateNewID();
            txtID.Text = newID.ToString();
            txtName.Text = "";
            txtDescription.Text = "";
            txtName.Focus();
        }

        /// <summary>
        /// Returns one more than the largest stored Id, using a fresh fetch rather than the cache.
        /// For Ids 2, 9 and 4, newID becomes 2, then 9, stays 9, and 10 is returned; an empty list
        /// returns 1, and so does a list of only negative Ids, since the search starts at 0. A null
        /// list throws inside the try, the error text is shown and 0 is returned.
        /// </summary>
        public int CreateNewID()
        {
            int newID = 0;
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();

            ISevicesLib.IParamServices expenseServices = serviceFactory.CreateParamServices();
            IList<ExpenseOtherEntity> listExpenseOther = expenseServices.SelectAllExpenseOtherEntity();
            try
            {
                for (int i = 0; i < listExpenseOther.Count; i++)
                {
                    if (newID <= listExpenseOther[i].Id)
                        newID = listExpenseOther[i].Id;
                }
                newID++;
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
            return newID;

        }

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                if (lv_ExpenseOther.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một khoản chi cần sửa!", "Thông báo",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    EnableControlsExpense(true);
                    // The Id box is disabled and the row stays selected, so Save takes the update
                    // path with the same Id.
                    txtID.Enabled = false;
                    txtName.Focus();
                }
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                EnableControlsExpense(false);
                // Modify disabled txtID and EnableControlsExpense leaves it alone, so it is
                // re-enabled here.
                txtID.Enabled = true;
                // The list, left as it was while editing, is fetched again and the chosen entry
                // shown as stored; after Add, which cleared the selection, the first one.
                int id = lv_ExpenseOther.SelectedItems.Count > 0 ? (lv_ExpenseOther.SelectedItems[0].Tag as ExpenseOtherEntity).Id : 0;
                LoadExpenseOther();
                LoadExpenseOther(id);
                LoadExpenseOtherInfor();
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
                // View mode is set before the confirmation; no reload happens here, the rows
                // change only through LoadExpenseOther calls such as the one in
                // Monitor_OnDeleteExpenseOther.
                EnableControlsExpense(false);
                // The form is marked dirty only when the entry was deleted.
                if (DeleteExpense())
                    SetDirty(true);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }            

        }
        /// <summary>
        /// Returns true only when a row was selected, the user answered Yes and the service call
        /// returned. No selection, a No answer or any exception, shown through ExceptionTranslator,
        /// gives false.
        /// </summary>
        public bool DeleteExpense()
        {
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();

                ISevicesLib.IParamServices expenseOtherServices = serviceFactory.CreateParamServices();

                #region Delete expense service

                if (lv_ExpenseOther.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một tham số khoản chi cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (DialogResult.Yes == ExMessageBox.Show("Bạn có chắc chắn muốn xoá hay không?", "Thông báo",
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        ExpenseOtherEntity expenseEn = lv_ExpenseOther.SelectedItems[0].Tag as ExpenseOtherEntity;
                        expenseOtherServices.DeleteExpenseOther(expenseEn);
                        return true;
                    }                    
                }
                #endregion

            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }   

            return false;
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // View mode is entered first; edit mode is restored if validation or saving fails.
                // CheckDataInputExpense also re-enables edit mode itself on failure.
                EnableControlsExpense(false);                
                if (CheckDataInputExpense())
                {
                    // An entry that was not saved keeps the form in edit mode.
                    if (!InsertOrUpdateExpenseOther())
                    {
                        EnableControlsExpense(true);
                        return;
                    }
                    // Reached only after a successful insert or update.
                    SetDirty(true);
                }
                else
                {
                    EnableControlsExpense(true);
                }
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Checks the Id text for emptiness first, then the trimmed name, so a name of only spaces
        /// is rejected while an empty description is accepted. On the first failure it shows a
        /// message, returns to edit mode and focuses that box; it returns true only when both
        /// checks pass.
        /// </summary>
        public bool CheckDataInputExpense()
        {
            bool isValid = false;
            try
            {
                if (txtID.Text == "")
                {
                    ExMessageBox.Show("Bạn phải nhập mã khoản chi khác!", "Thông báo",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControlsExpense(true);
                    txtID.Focus();
                }
                else if (txtName.Text.Trim() == "")
                {
                    ExMessageBox.Show("Tên khoản chi khác không được để trống!", "Thông báo",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControlsExpense(true);
                    txtName.Focus();
                }

                else
                    isValid = true;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return isValid;
        }
        /// <summary>
        /// Chooses update when a row is selected and insert otherwise, so the selection state left
        /// by Add or Modify decides the path. Returns true once the service call returns; a
        /// CommonException or any other exception is shown and gives false.
        /// </summary>
        public bool InsertOrUpdateExpenseOther()
        {
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();

                ISevicesLib.IParamServices expenseServices = serviceFactory.CreateParamServices();
                ExpenseOtherEntity expenseEntity = new ExpenseOtherEntity();

                if (lv_ExpenseOther.SelectedItems.Count > 0)
                {
                    #region Update

                    // The entity held in the row's Tag is edited in place, so the cached list
                    // reflects the new values even if the service call fails; the edit then stays
                    // open, and Cancel fetches the list again.
                    expenseEntity = lv_ExpenseOther.SelectedItems[0].Tag as ExpenseOtherEntity;
                    // The Id is read back from txtID, which Modify disabled, so it is the row's
                    // current Id.
                    expenseEntity.Id = Convert.ToInt32(txtID.Text.Trim());
                    expenseEntity.ExpenseOtherName = txtName.Text;
                    expenseEntity.Description = txtDescription.Text;
                    expenseServices.UpdateExpenseOther(expenseEntity);
                    #endregion
                }
                else
                {
                    #region Insert

                    // CreateNewID is called again rather than reading txtID, so an entry stored
                    // elsewhere after Add was pressed moves this Id past the one shown.
                    expenseEntity.Id = CreateNewID();
                    expenseEntity.ExpenseOtherName = txtName.Text;
                    expenseEntity.Description = txtDescription.Text;

                    expenseServices.InsertExpenseOther(expenseEntity);
                    #endregion


                }
                return true;
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }
        #endregion

        #region Tìm kiếm

        private void bntSearch_Click(object sender, EventArgs e)
        {
            SearchingExpenseByName();
        }

        #region Searching Method

        /// <summary>
        /// A non-blank trimmed text queries by name, while a blank one fetches every entry. Only
        /// the rows change, not _list_expenseOther, so the next LoadExpenseOther(int) redraws the
        /// full cached list.
        /// </summary>
        private void SearchingExpenseByName()
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();

            ISevicesLib.IParamServices expenseServices = serviceFactory.CreateParamServices();

            try
            {
                IList<ExpenseOtherEntity> listExpenseOtherEntity = null;
                if (txtNameSearch.Text.Trim() != "")
                {
                    listExpenseOtherEntity = expenseServices.SelectExpenseOtherByName(txtNameSearch.Text.Trim());
                    ViewAllExpenseOther(listExpenseOtherEntity);
                }
                else
                {
                    listExpenseOtherEntity = expenseServices.SelectAllExpenseOtherEntity();
                    ViewAllExpenseOther(listExpenseOtherEntity);

                }
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }       

        }
        /// <summary>
        /// Unlike LoadExpenseOther(int), this selects the first row by position, keeps the order
        /// the service returned with no ReSort call, and leaves the list empty for null.
        /// </summary>
        private void ViewAllExpenseOther(IList<ExpenseOtherEntity> list)
        {

            lv_ExpenseOther.Items.Clear();
            if (list != null)
            {
                ListViewItem item = null;
                for (int i = 0; i < list.Count; i++)
                {
                    item = new ListViewItem(new string[] { list[i].Id.ToString(), list[i].ExpenseOtherName });
                    item.Tag = list[i];
                    if (i == 0) item.Selected = true;
                    lv_ExpenseOther.Items.Add(item);
                }
            }
        }
        #endregion
        #endregion

        private void lv_ExpenseOther_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is disabled while editing, so a selection change cannot overwrite the text
            // being edited.
            LoadExpenseOtherInfor();
        }

        private void txtNameSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Return runs the same search as the button; other keys are ignored.
            if (e.KeyCode == Keys.Return)
            {
                SearchingExpenseByName();
            }
        }
    }
}
