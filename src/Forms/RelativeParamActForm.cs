/*
 * Maintains the list of procedure groups in a dialog. The full list is fetched through the service
 * factory into a cached field and drawn into the list view, with each row's Tag holding its
 * entity, and the selected row is copied into the Id, name and description boxes. Add and Modify
 * switch the form into edit mode through EnableControls(true), and Save then inserts when no row
 * is selected and updates the selected row otherwise. Save and Delete do not reload the list
 * themselves; the Monitor handlers subscribed in connectHandler refetch it and reselect the
 * affected row. Search only redraws the list view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Monitors.Events;
using Monitors.Handlers;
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
    /// Danh mục họ thủ thuật
    /// </summary>
    public partial class RelativeParamActForm : BaseDialog
    {
        /// <summary>
        /// Cache of the last full fetch. LoadRelativeParamAct(int) draws from it, so the
        /// parameterless overload must run first for current data to appear. Search results are
        /// drawn without being stored here.
        /// </summary>
        private IList<RelativeParamActEntity> _list_relative = new List<RelativeParamActEntity>();
        // True while a procedure group is added or modified; the monitor handlers then leave the list as it is.
        private bool editing = false;

        public RelativeParamActForm()
        {
            InitializeComponent();
            FunctionID = Constants.RELATIVE_PARAMACT_PARAM_MANAGER_ID;
        }

        public override void connectHandler()
        {
            // Marks the Id column for numeric sorting by the sorter, so ReSort compares Ids as
            // numbers rather than as text.
            lv_RelativeParamAct.setColumnStyle(0, ListViewSorter.HeaderStyles.Number);
            this.Monitor.OnInsertRelativeParamAct += new ChangeEntityEventHandler(Monitor_OnInsertRelativeParamAct);
            this.Monitor.OnUpdateRelativeParamAct += new ChangeEntityEventHandler(Monitor_OnUpdateRelativeParamAct);
            this.Monitor.OnDeleteRelativeParamAct += new ChangeEntityEventHandler(Monitor_OnDeleteRelativeParamAct);
        }

        private void Monitor_OnInsertRelativeParamAct(DataChangedEvent e)
        {
            // While a procedure group is added or modified the list is left as it is, since selecting
            // another row would make Save update that row.
            if (editing) return;
            // Refetches the cache, then redraws it and selects the inserted group by its Id.
            LoadRelativeParamAct();
            RelativeParamActEntity changedRelative = e.Entity as RelativeParamActEntity;
            LoadRelativeParamAct(changedRelative.Id);
        }

        private void Monitor_OnUpdateRelativeParamAct(DataChangedEvent e)
        {
            if (editing) return;
            LoadRelativeParamAct();
            RelativeParamActEntity changedRelative = e.Entity as RelativeParamActEntity;
            LoadRelativeParamAct(changedRelative.Id);
        }

        /// <summary>
        /// After a delete the nearest remaining procedure group below the deleted one is selected (the
        /// list comes back in ascending Id order).
        /// </summary>
        private void Monitor_OnDeleteRelativeParamAct(DataChangedEvent e)
        {
            if (editing) return;
            LoadRelativeParamAct();
            RelativeParamActEntity deletedRelative = e.Entity as RelativeParamActEntity;
            // Walks the ascending list and keeps the last Id below the deleted one. With Ids 1, 3
            // and 8 left after deleting 5, it stops at 8 and selects 3. If the lowest group was
            // deleted, idRelative stays 0, and unless some row has Id 0 the first row keeps the
            // selection that ViewAllRelativeParamAct gave it.
            int idRelative = 0;
            for (int i = 0; i < _list_relative.Count; i++)
            {
                if (_list_relative[i].Id < deletedRelative.Id)
                    idRelative = _list_relative[i].Id;
                else
                    break;
            }
            LoadRelativeParamAct(idRelative);
        }

        public override void LoadData()
        {
            try
            {
                // Id 0 normally matches no row, so the first row stays selected and its details
                // are shown.
                LoadRelativeParamAct();
                LoadRelativeParamAct(0);
                LoadRelativeParamActInfor();
                EnableControls(false);
                // Runs after EnableControls(false), which would otherwise enable Add, Modify and
                // Delete again; a read-only user keeps search, selection and Close.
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
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Load danh sách họ thủ thuật
        /// </summary>
        public void LoadRelativeParamAct()
        {
            // The items are cleared before the fetch, so if the service throws, the list view
            // stays empty while the cache keeps its previous contents.
            lv_RelativeParamAct.Items.Clear();
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices service = factory.CreateParamServices();
            _list_relative = service.SelectAllRelativeParamAct();
        }

        /// <summary>
        /// Hiển thị danh sách họ thủ thuật và chọn họ thủ thuật có mã idRelative (không có thì chọn dòng đầu)
        /// </summary>
        public void LoadRelativeParamAct(int idRelative)
        {
            ViewAllRelativeParamAct(_list_relative);
            // ViewAllRelativeParamAct has already selected row 0. A matching Id moves the
            // selection there, and with no match row 0 stays selected. The loop does not stop at a
            // match, so with duplicate Ids the last match wins.
            for (int i = 0; i < lv_RelativeParamAct.Items.Count; i++)
            {
                if ((lv_RelativeParamAct.Items[i].Tag as RelativeParamActEntity).Id == idRelative)
                {
                    lv_RelativeParamAct.SelectedItems.Clear();
                    lv_RelativeParamAct.Items[i].Selected = true;
                }
            }
            // ReSort reorders the rows after the selection is set, and the details are then read
            // from the selected row.
            lv_RelativeParamAct.ReSort();
            LoadRelativeParamActInfor();
        }

        /// <summary>
        /// Load thông tin họ thủ thuật đang chọn
        /// </summary>
        public void LoadRelativeParamActInfor()
        {
            RelativeParamActEntity relative = null;
            // With nothing selected, as right after Add clears the selection, the first row is
            // shown instead; an empty list blanks all three boxes.
            if (lv_RelativeParamAct.SelectedItems.Count > 0)
                relative = lv_RelativeParamAct.SelectedItems[0].Tag as RelativeParamActEntity;
            else if (lv_RelativeParamAct.Items.Count > 0)
                relative = lv_RelativeParamAct.Items[0].Tag as RelativeParamActEntity;

            if (relative != null)
            {
                txtID.Text = relative.Id.ToString();
                txtName.Text = relative.Name;
                txtDescription.Text = relative.Description;
            }
            else
            {
                txtID.Text = "";
                txtName.Text = "";
                txtDescription.Text = "";
            }
        }

        /// <summary>
        /// true: soạn thảo (danh sách bị khoá); false: xem
        /// </summary>
        public void EnableControls(bool enable)
        {
            // Setting the flag here ties edit mode to every call of this method. Disabling the
            // list stops the user from changing the selection, which decides whether Save updates
            // or inserts.
            editing = enable;
            bt_Add.Enabled = !enable;
            bt_Modify.Enabled = !enable;
            bt_Delete.Enabled = !enable;
            bt_Cancel.Enabled = enable;
            bt_Cancel.Visible = enable;
            bt_Save.Enabled = enable;
            bt_Save.Visible = enable;
            lv_RelativeParamAct.Enabled = !enable;
            lv_RelativeParamAct.Focus();
            txtName.Enabled = enable;
            txtDescription.Enabled = enable;
        }

        /// <summary>
        /// Tạo mã mới cho họ thủ thuật: mã lớn nhất cộng 1
        /// </summary>
        public int CreateNewRelativeParamActID()
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices service = factory.CreateParamServices();
            IList<RelativeParamActEntity> lstRelative = service.SelectAllRelativeParamAct();
            // Refetches the list rather than using the cache, and starts from 0 so an empty table
            // gives Id 1; Ids 2, 7 and 4 give 8.
            int max = 0;
            for (int i = 0; i < lstRelative.Count; i++)
            {
                if (max < lstRelative[i].Id)
                    max = lstRelative[i].Id;
            }
            return max + 1;
        }

        /// <summary>
        /// Kiểm tra input text
        /// </summary>
        public bool CheckDataInput()
        {
            // A name of only spaces counts as empty; the description may be blank.
            if (txtName.Text.Trim() == "")
            {
                ExMessageBox.Show("Tên họ thủ thuật không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Có dòng đang chọn thì sửa họ thủ thuật đó, không có (sau khi bấm Thêm) thì thêm mới; trả về false khi lưu lỗi.
        /// </summary>
        public bool InsertOrUpdateRelativeParamAct()
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices service = factory.CreateParamServices();
                RelativeParamActEntity relative = new RelativeParamActEntity();
                // The selection decides the action: bt_Add clears it, which leads to an insert,
                // and bt_Modify requires one, which leads to an update.
                if (lv_RelativeParamAct.SelectedItems.Count > 0)
                {
                    // A new entity with the selected row's Id is sent, so the row's cached entity
                    // only changes when the update notification reloads the list.
                    relative.Id = (lv_RelativeParamAct.SelectedItems[0].Tag as RelativeParamActEntity).Id;
                    // The name is trimmed, while the description is stored as typed.
                    relative.Name = txtName.Text.Trim();
                    relative.Description = txtDescription.Text;
                    service.UpdateRelativeParamAct(relative);
                }
                else
                {
                    // The Id is computed again here from a fresh fetch and is not read from txtID,
                    // which bt_Add filled earlier.
                    relative.Id = CreateNewRelativeParamActID();
                    relative.Name = txtName.Text.Trim();
                    relative.Description = txtDescription.Text;
                    service.InsertRelativeParamAct(relative);
                }
                // Reached only when the service call returned without throwing; after an exception
                // the caller gets false and puts the form back in edit mode.
                SetDirty(true);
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

        /// <summary>
        /// Xoá họ thủ thuật (sau khi người dùng xác nhận)
        /// </summary>
        public void DeleteRelativeParamAct()
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices service = factory.CreateParamServices();
                // The factory is created before this check, but no service call is made when
                // nothing is selected or the user answers No.
                if (lv_RelativeParamAct.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một họ thủ thuật cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (DialogResult.Yes == ExMessageBox.Show("Bạn có chắc chắn muốn xoá hay không?", "Thông báo",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Passes the cached entity from the row's Tag; the list is redrawn by the
                    // delete handler, which selects the next lower group.
                    service.DeleteRelativeParamAct(lv_RelativeParamAct.SelectedItems[0].Tag as RelativeParamActEntity);
                    SetDirty(true);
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

        private void SearchingRelativeParamAct()
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices service = factory.CreateParamServices();
                // A blank or whitespace-only search box lists every group; otherwise the trimmed
                // text goes to the name search.
                if (txtNameSearch.Text.Trim() != "")
                    ViewAllRelativeParamAct(service.SelectRelativeParamActByName(txtNameSearch.Text.Trim()));
                else
                    ViewAllRelativeParamAct(service.SelectAllRelativeParamAct());
                // The shown rows come straight from the service and are not stored in
                // _list_relative, so the next monitor event or Cancel redraws the full cached
                // list.
                LoadRelativeParamActInfor();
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

        private void ViewAllRelativeParamAct(IList<RelativeParamActEntity> listRelative)
        {
            lv_RelativeParamAct.Items.Clear();
            for (int i = 0; i < listRelative.Count; i++)
            {
                // Columns follow the designer's order, Id then name, and the Tag carries the
                // entity that the other methods read back.
                ListViewItem item = new ListViewItem(new string[] { listRelative[i].Id.ToString(),
                    listRelative[i].Name });
                item.Tag = listRelative[i];
                // Selecting the first row here gives LoadRelativeParamAct(int) its fallback when
                // no Id matches.
                if (i == 0)
                    item.Selected = true;
                lv_RelativeParamAct.Items.Add(item);
            }
        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            EnableControls(true);
            // Clearing the selection is what makes Save insert. The clear can raise
            // SelectedIndexChanged, which refills the boxes from the first row, so the boxes are
            // set after it.
            lv_RelativeParamAct.SelectedItems.Clear();
            // The Id shown here is only a preview, because Save computes it again.
            txtID.Text = CreateNewRelativeParamActID().ToString();
            txtName.Text = "";
            txtDescription.Text = "";
            txtName.Focus();
        }

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            // An update needs a selected row, since that row supplies the Id that Save writes to.
            if (lv_RelativeParamAct.SelectedItems.Count <= 0)
            {
                ExMessageBox.Show("Bạn hãy chọn một họ thủ thuật cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                EnableControls(true);
                txtName.Focus();
            }
        }

        private void bt_Delete_Click(object sender, EventArgs e)
        {
            DeleteRelativeParamAct();
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            // On a blank name the form stays in edit mode with the focus on the name box.
            if (!CheckDataInput())
                return;
            // Edit mode ends before the save, so the change's own notification refreshes the list;
            // a save that failed and showed its error goes back to edit mode.
            EnableControls(false);
            if (!InsertOrUpdateRelativeParamAct())
                EnableControls(true);
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            EnableControls(false);
            // The list, left as it was while editing, is fetched again; after Add, the first row.
            int id = lv_RelativeParamAct.SelectedItems.Count > 0 ? (lv_RelativeParamAct.SelectedItems[0].Tag as RelativeParamActEntity).Id : 0;
            LoadRelativeParamAct();
            LoadRelativeParamAct(id);
            LoadRelativeParamActInfor();
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bntSearch_Click(object sender, EventArgs e)
        {
            SearchingRelativeParamAct();
        }

        private void txtNameSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Enter)
                SearchingRelativeParamAct();
        }

        private void lv_RelativeParamAct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires on selection changes made by code, such as those made while the list
            // is redrawn.
            LoadRelativeParamActInfor();
        }
    }
}
