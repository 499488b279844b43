/*
 * Maintains the list of procedures: it shows each one's code, name and formatted price, fills the
 * detail fields from the selected row, and adds, modifies or deletes through the param services.
 * LoadParamAct() fetches the full list into _list_act, and LoadParamAct(int) draws it and selects
 * a row. The form does not redraw after its own saves or deletes; the monitor's insert, update and
 * delete handlers do. The editing flag, set only by EnableControls, marks edit mode, in which the
 * list is disabled and those handlers return at once. Save inserts when no row is selected and
 * updates the selected row otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Monitors.Events;
using Monitors.Handlers;
using BaseImplementModule.Commons.Forms;
using Communication.Commons.Defines;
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
    /// Danh mục thủ thuật
    /// </summary>
    public partial class ActParamManagerForm : BaseDialog
    {
        /// <summary>
        /// Full list from the last LoadParamAct() call. LoadParamAct(int) draws it and the delete
        /// handler searches it for a neighbour. A search shows its results without changing it.
        /// </summary>
        private IList<ParamActEntity> _list_act = new List<ParamActEntity>();
        // True while a procedure is added or modified; the monitor handlers then leave the list as it is.
        private bool editing = false;

        public ActParamManagerForm()
        {
            InitializeComponent();
            FunctionID = Constants.ACT_MANAGER_FUNCTION_ID;
        }

        public override void connectHandler()
        {
            // Columns are code, name, price, so index 2 is the price column; it gets the sorter's
            // formatnumber style because its text is a formatted number rather than plain text.
            lv_ParamAct.setColumnStyle(2, ListViewSorter.HeaderStyles.formatnumber);
            // Each change notification reloads the list and reselects a row, unless editing is
            // true.
            this.Monitor.OnInsertParamAct += new ChangeEntityEventHandler(Monitor_OnInsertParamAct);
            this.Monitor.OnUpdateParamAct += new ChangeEntityEventHandler(Monitor_OnUpdateParamAct);
            this.Monitor.OnDeleteParamAct += new ChangeEntityEventHandler(Monitor_OnDeleteParamAct);
        }

        private void Monitor_OnInsertParamAct(DataChangedEvent e)
        {
            // While a procedure is added or modified the list is left as it is, since selecting
            // another row would make Save update that row.
            if (editing) return;
            LoadParamAct();
            // The changed procedure's Id is looked up in the redrawn list; if no row has it, the
            // first row stays selected, as ViewAllParamAct left it.
            ParamActEntity changedAct = e.Entity as ParamActEntity;
            LoadParamAct(changedAct.Id);
        }

        private void Monitor_OnUpdateParamAct(DataChangedEvent e)
        {
            if (editing) return;
            LoadParamAct();
            ParamActEntity changedAct = e.Entity as ParamActEntity;
            LoadParamAct(changedAct.Id);
        }

        /// <summary>
        /// After a delete the nearest remaining procedure below the deleted one is selected (the
        /// list comes back in ascending Id order).
        /// </summary>
        private void Monitor_OnDeleteParamAct(DataChangedEvent e)
        {
            if (editing) return;
            // The list is reloaded first, so the deleted row is already gone. With remaining Ids
            // 1, 3, 7 and deleted Id 5, the loop keeps 1, then 3, and stops at 7, so 3 is
            // selected. If the deleted Id was the smallest, idAct stays 0, no row matches it
            // unless an Id is 0, and the first row remains selected.
            LoadParamAct();
            ParamActEntity deletedAct = e.Entity as ParamActEntity;
            int idAct = 0;
            for (int i = 0; i < _list_act.Count; i++)
            {
                if (_list_act[i].Id < deletedAct.Id)
                    idAct = _list_act[i].Id;
                else
                    break;
            }
            LoadParamAct(idAct);
        }

        public override void LoadData()
        {
            try
            {
                // Order matters: fetch, draw with the first row selected, fill the fields, then
                // switch to view mode.
                LoadParamAct();
                LoadParamAct(0);
                LoadParamActInfor();
                EnableControls(false);
                // Checked after EnableControls(false), which would otherwise turn Add, Modify and
                // Delete back on.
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
        /// Load danh sách thủ thuật
        /// </summary>
        public void LoadParamAct()
        {
            // Only clears the rows and refetches; the list view stays empty until
            // LoadParamAct(int) draws _list_act, so callers pair the two calls.
            lv_ParamAct.Items.Clear();
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices service = factory.CreateParamServices();
            _list_act = service.SelectAllParamAct();
        }

        /// <summary>
        /// Hiển thị danh sách thủ thuật và chọn thủ thuật có mã idAct (không có thì chọn dòng đầu)
        /// </summary>
        public void LoadParamAct(int idAct)
        {
            // ViewAllParamAct has already selected the first row; the loop replaces that selection
            // with the row whose Id matches, if there is one.
            ViewAllParamAct(_list_act);
            for (int i = 0; i < lv_ParamAct.Items.Count; i++)
            {
                if ((lv_ParamAct.Items[i].Tag as ParamActEntity).Id == idAct)
                {
                    lv_ParamAct.SelectedItems.Clear();
                    // Setting Selected in code raises SelectedIndexChanged, which refills the
                    // detail fields.
                    lv_ParamAct.Items[i].Selected = true;
                }
            }
            // Rows and selection are set before ReSort; Selected belongs to the item, so the
            // selection stays with its item after any reordering.
            lv_ParamAct.ReSort();
            LoadParamActInfor();
        }

        /// <summary>
        /// Giá hiển thị có dấu chấm phân cách hàng nghìn, như ở kiểu khám
        /// </summary>
        private string FormatPrice(decimal price)
        {
            // decimal.ToString uses the current culture; the result is whatever ModifyNumber
            // writes back through the ref argument.
            string strPrice = "";
            FunctionCommon.ModifyNumber(price.ToString(), ref strPrice);
            return strPrice;
        }

        /// <summary>
        /// Load thông tin thủ thuật đang chọn
        /// </summary>
        public void LoadParamActInfor()
        {
            ParamActEntity act = null;
            // A selected row wins, then the first row; with an empty list the fields are cleared
            // and the price shows 0.
            if (lv_ParamAct.SelectedItems.Count > 0)
                act = lv_ParamAct.SelectedItems[0].Tag as ParamActEntity;
            else if (lv_ParamAct.Items.Count > 0)
                act = lv_ParamAct.Items[0].Tag as ParamActEntity;

            if (act != null)
            {
                txtID.Text = act.Id.ToString();
                txtCode.Text = act.ParamActCode;
                txtName.Text = act.ParamActName;
                txtPrice.Text = FormatPrice(act.Price);
                txtDescription.Text = act.Description;
            }
            else
            {
                txtID.Text = "";
                txtCode.Text = "";
                txtName.Text = "";
                txtPrice.Text = "0";
                txtDescription.Text = "";
            }
        }

        /// <summary>
        /// true: soạn thảo (danh sách bị khoá); false: xem
        /// </summary>
        public void EnableControls(bool enable)
        {
            // editing is assigned only here, so every switch into or out of edit mode must go
            // through this method. The list is disabled while editing so that the selection, which
            // decides between update and insert on Save, cannot change.
            editing = enable;
            bt_Add.Enabled = !enable;
            bt_Modify.Enabled = !enable;
            bt_Delete.Enabled = !enable;
            bt_Cancel.Enabled = enable;
            bt_Cancel.Visible = enable;
            bt_Save.Enabled = enable;
            bt_Save.Visible = enable;
            lv_ParamAct.Enabled = !enable;
            // Focus goes to the list; Add and Modify move it to a text box afterwards.
            lv_ParamAct.Focus();
            txtCode.Enabled = enable;
            txtName.Enabled = enable;
            txtPrice.Enabled = enable;
            txtDescription.Enabled = enable;
        }

        /// <summary>
        /// Tạo mã mới cho thủ thuật: mã lớn nhất cộng 1
        /// </summary>
        public int CreateNewParamActID()
        {
            // Reads the list from the service rather than from _list_act. An empty list gives 1;
            // Ids 2, 5, 9 give 10. Add shows this value in txtID, but the insert computes it again
            // at save time, so the saved Id is the one current at that moment.
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices service = factory.CreateParamServices();
            IList<ParamActEntity> lstAct = service.SelectAllParamAct();
            int max = 0;
            for (int i = 0; i < lstAct.Count; i++)
            {
                if (max < lstAct[i].Id)
                    max = lstAct[i].Id;
            }
            return max + 1;
        }

        /// <summary>
        /// Kiểm tra input text
        /// </summary>
        public bool CheckDataInput()
        {
            // Code is checked before name and only the first failure is shown; price and
            // description are not checked.
            if (txtCode.Text.Trim() == "")
            {
                ExMessageBox.Show("Bạn phải nhập mã thủ thuật!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCode.Focus();
                return false;
            }
            if (txtName.Text.Trim() == "")
            {
                ExMessageBox.Show("Tên thủ thuật không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Có dòng đang chọn thì sửa thủ thuật đó, không có (sau khi bấm Thêm) thì thêm mới.
        /// Giá được nhập như khi hiển thị, dấu chấm phân cách hàng nghìn; trả về false khi lưu lỗi.
        /// </summary>
        public bool InsertOrUpdateParamAct()
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices service = factory.CreateParamServices();
                decimal price = 0;
                // Dots are removed, then the rest is parsed with the current culture, so
                // "1.234.567" becomes 1234567. Text that cannot be parsed throws; the general
                // catch shows the message and false is returned with nothing saved.
                if (txtPrice.Text.Trim() != "")
                    price = Convert.ToDecimal(txtPrice.Text.Trim().Replace(".", ""));
                ParamActEntity act = new ParamActEntity();
                // After Add the selection is empty, so this test is what sends the form down the
                // insert branch.
                if (lv_ParamAct.SelectedItems.Count > 0)
                {
                    // A new entity with the selected row's Id is sent, so the row's cached entity
                    // only changes when the update notification reloads the list.
                    act.Id = (lv_ParamAct.SelectedItems[0].Tag as ParamActEntity).Id;
                    act.ParamActCode = txtCode.Text.Trim();
                    act.ParamActName = txtName.Text.Trim();
                    act.Price = price;
                    act.Description = txtDescription.Text;
                    service.UpdateParamAct(act);
                }
                else
                {
                    // The Id is computed here, not read from txtID.
                    act.Id = CreateNewParamActID();
                    act.ParamActCode = txtCode.Text.Trim();
                    act.ParamActName = txtName.Text.Trim();
                    act.Price = price;
                    act.Description = txtDescription.Text;
                    service.InsertParamAct(act);
                }
                // Reached only when the service call returned without throwing.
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
        /// Xoá thủ thuật (sau khi người dùng xác nhận)
        /// </summary>
        public void DeleteParamAct()
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices service = factory.CreateParamServices();
                // Nothing is reloaded here; the list changes when Monitor_OnDeleteParamAct handles
                // the delete notification.
                if (lv_ParamAct.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một thủ thuật cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (DialogResult.Yes == ExMessageBox.Show("Bạn có chắc chắn muốn xoá hay không?", "Thông báo",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The service receives the row's cached entity, as it was last fetched.
                    service.DeleteParamAct(lv_ParamAct.SelectedItems[0].Tag as ParamActEntity);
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

        private void SearchingParamAct()
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices service = factory.CreateParamServices();
                // Results are drawn straight into the list view while _list_act keeps the full
                // list, so the next change notification redraws all procedures.
                if (txtNameSearch.Text.Trim() != "")
                    ViewAllParamAct(service.SelectParamActByName(txtNameSearch.Text.Trim()));
                else
                    ViewAllParamAct(service.SelectAllParamAct());
                // Fills the fields from the first result, which ViewAllParamAct selected, or
                // clears them when nothing was found.
                LoadParamActInfor();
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

        private void ViewAllParamAct(IList<ParamActEntity> listAct)
        {
            // Each row carries its entity in Tag, which selection, saving and deleting read back.
            // The first row is marked selected before it is added.
            lv_ParamAct.Items.Clear();
            for (int i = 0; i < listAct.Count; i++)
            {
                ListViewItem item = new ListViewItem(new string[] { listAct[i].ParamActCode,
                    listAct[i].ParamActName, FormatPrice(listAct[i].Price) });
                item.Tag = listAct[i];
                if (i == 0)
                    item.Selected = true;
                lv_ParamAct.Items.Add(item);
            }
        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            EnableControls(true);
            // Clearing the selection makes Save insert. It also raises SelectedIndexChanged, which
            // fills the fields from the first row, so the lines below must come after it to blank
            // them.
            lv_ParamAct.SelectedItems.Clear();
            txtID.Text = CreateNewParamActID().ToString();
            txtCode.Text = "";
            txtName.Text = "";
            txtPrice.Text = "0";
            txtDescription.Text = "";
            txtCode.Focus();
        }

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            // Modify needs a selected row, because Save updates the selected row and would insert
            // instead without one.
            if (lv_ParamAct.SelectedItems.Count <= 0)
            {
                ExMessageBox.Show("Bạn hãy chọn một thủ thuật cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                EnableControls(true);
                txtName.Focus();
            }
        }

        private void bt_Delete_Click(object sender, EventArgs e)
        {
            DeleteParamAct();
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            if (!CheckDataInput())
                return;
            // Edit mode ends before the save, so the change's own notification refreshes the list;
            // a save that failed and showed its error goes back to edit mode.
            EnableControls(false);
            if (!InsertOrUpdateParamAct())
                EnableControls(true);
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            EnableControls(false);
            // The list, left as it was while editing, is fetched again; after Add, the first row.
            int id = lv_ParamAct.SelectedItems.Count > 0 ? (lv_ParamAct.SelectedItems[0].Tag as ParamActEntity).Id : 0;
            LoadParamAct();
            LoadParamAct(id);
            LoadParamActInfor();
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bntSearch_Click(object sender, EventArgs e)
        {
            SearchingParamAct();
        }

        private void txtNameSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                SearchingParamAct();
        }

        private void lv_ParamAct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs on selection changes made in code, so those refresh the detail fields too.
            LoadParamActInfor();
        }
    }
}
