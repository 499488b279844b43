/*
 * Maintains a catalog of insurance branches in a dialog, with a sorted list of Id and name on the
 * left, detail fields on the right, and buttons to add, modify, delete and search. Entries are
 * read and written through IParamServices from AbstractServiceFactory. LoadInsuranceBranch()
 * fetches all entries into _list_InsuranceBranch, LoadInsuranceBranch(int) rebuilds the list view
 * from that list and selects a row, and each selection change fills the fields through
 * LoadInsuranceBranchInfor. EnableControls switches between browsing and edit mode and sets the
 * editing flag, which the Monitor insert, update and delete handlers check before they reload.
 * Save inserts when no row is selected and updates the selected row's entity otherwise, so Add
 * clears the selection first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Entities;
using SupportLibrary.Forms;
using ConfigSupport;
using CommonVariables;
using BaseImplementModule.Commons.Forms;
using BaseImplementModule.Commons;
using Monitors.Events;
using Monitors.Handlers;

using System.Text.RegularExpressions;
using Translator;
using AppcationExceptions;
using ISevicesLib;
using ISevicesLib.Factories;
using ParamManager.Commons;
namespace ParamManager.Functions.Forms
{
    /// <summary>
    /// Form Danh muc hang bao hiem
    /// </summary>
    public class InsuranceBranchManagerForm : BaseDialog
    {
        private Label label9;
        private Button bt_Close;
        private TextBox txtMaterialNameSearch;
        private GroupBox groupBox1;
        private Label label7;
        private Button bntSearch;
        private Button bt_Modify;
        private Button bt_Add;
        private Button bt_Save;
        private Button bt_Cancel;
        private Button bt_Delete;
        private TextBox txtNameInsurance;
        private ColumnHeader columnHeader2;
        private TextBox txtIdInsurance;
        private TextBox txtAddressInsurance;
        private TextBox txtDescription;
        private ColumnHeader columnHeader1;
        private Label label4;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Each item shows the Id and the name, and its Tag holds the InsuranceBranchEntity that
        /// the detail fields and Save read. The designer turns MultiSelect off, so SelectedItems[0]
        /// is the only selected row.
        /// </summary>
        private ListViewSorter.ExListViewSorter lv_Insurance;
        private Label label1;
		private WindowsControlLibrary1.ControlNumberEdit txtFaxInsurance;
		private TextBox txtEmailInsurance;
		private Label label6;
		private Label label12;
		private WindowsControlLibrary1.ControlNumberEdit txtTelInsurance;
		private Label label5;
		/// <summary>
		/// Holds the last full fetch from SelectAllInsuranceBranch. LoadInsuranceBranch(int) and
		/// the delete handler read it, while search results go straight to the list view and leave
		/// this list unchanged.
		/// </summary>
		private IList<InsuranceBranchEntity> _list_InsuranceBranch = new List<InsuranceBranchEntity>();
		// True while an entry is added or modified; the monitor handlers then leave the list as it is.
		private bool editing = false;
        private IContainer components = null;

        /// <summary>
        /// Ham khoi tao.
        /// </summary>
        public InsuranceBranchManagerForm()
        {
            InitializeComponent();
            FunctionID = Constants.INSURANCE_BRANCH_PARAM_MANAGER_ID;
        }

        /// <summary>
        /// method nay de ket noi cac su kien ve
        /// load danh muc hang bao hiem.
        /// </summary>
        public override void connectHandler()
        {
            lv_Insurance.setColumnStyle(0, ListViewSorter.HeaderStyles.Normal);
            // The three Monitor events are wired here. Their handlers fetch the list again and
            // select the changed entry, unless editing is set.
            Monitor.OnInsertInsuranceBranch += new ChangeEntityEventHandler(Monitor_OnInsertInsuranceBranch);
            Monitor.OnUpdateInsuranceBranch += new ChangeEntityEventHandler(Monitor_OnUpdateInsuranceBranch);
            Monitor.OnDeleteInsuranceBranch += new ChangeEntityEventHandler(Monitor_OnDeleteInsuranceBranch);
        }
        /// <summary>
        /// thuc hien su kien them moi hang bao hiem.
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_OnInsertInsuranceBranch(DataChangedEvent e)
        {
            // While an entry is added or modified the list is locked and left as it is, since
            // selecting another row would make Save update that row.
            if (editing) return;
            // The fetch must come before the rebuild, because LoadInsuranceBranch(int) only reads
            // _list_InsuranceBranch. The inserted entity's Id then picks the row to select.
            LoadInsuranceBranch();
            InsuranceBranchEntity EntityInsertInsuranceBranch = e.Entity as InsuranceBranchEntity;
            LoadInsuranceBranch(EntityInsertInsuranceBranch.Id);
        }
        /// <summary>
        /// thuc hien su kien cap nhat hang bao hiem.
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_OnUpdateInsuranceBranch(DataChangedEvent e)
        {
            // Left as it is while an entry is edited, as on insert.
            if (editing) return;
            // The list is fetched again, as on insert and delete, so the changed values show even
            // when the rows on screen came from a search.
            LoadInsuranceBranch();
            InsuranceBranchEntity EntityInsuranceBranch = e.Entity as InsuranceBranchEntity;
            LoadInsuranceBranch(EntityInsuranceBranch.Id);
        }
        /// <summary>
        /// thuc hien su kien xoa hang bao hiem.
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_OnDeleteInsuranceBranch(DataChangedEvent e)
        {
            // Left as it is while an entry is edited, as on insert.
            if (editing) return;
            // If the list is empty after the reload, indexing [0] throws and the catch leaves the
            // list view as LoadInsuranceBranch() cleared it, with no row shown, and clears the fields.
            try
            {
                LoadInsuranceBranch();
                InsuranceBranchEntity deletedBranch = e.Entity as InsuranceBranchEntity;
                // smallestGap starts as the gap to the first entry in the reloaded list; the loop narrows
                // it to the closest Id below the deleted one. Example: list Ids 1, 3, 7 and
                // deleted Id 5 gives smallestGap 4, then 2 at Id 3, and the loop stops at 7, so Id 3 is
                // selected.
                int smallestGap = deletedBranch.Id - _list_InsuranceBranch[0].Id;
                int idToSelect = _list_InsuranceBranch[0].Id;
                int i = 0;

                // The loop walks the list in the order the service returned it and stops at the
                // first Id that is not below the deleted one, so it compares only the entries
                // before that point.
                while (i < _list_InsuranceBranch.Count)
                // tim phan tu trong da bi xoa va lua phan tu voi khoang cach gan voi no nhat
                {
                    if (_list_InsuranceBranch[i].Id < deletedBranch.Id)
                    {
                        if (deletedBranch.Id - _list_InsuranceBranch[i].Id < smallestGap)
                        {
                            smallestGap = deletedBranch.Id - _list_InsuranceBranch[i].Id;
                            idToSelect = _list_InsuranceBranch[i].Id;
                        }
                    }
                    else
                    {
                        break;
                    }
                    i++;
                }

                // When no Id lies below the deleted one, idToSelect stays the first entry's Id,
                // so the first row is selected.
                LoadInsuranceBranch(idToSelect);
            }
            catch
            {
                LoadInsuranceBranchInfor();
            }
        }

        /// <summary>
        /// load danh sach hang bao hiem .
        /// </summary>
        public void LoadInsuranceBranch(int idInsuranceBranch)
        {
            // Rebuilds the list view from _list_InsuranceBranch without calling the service, so
            // LoadInsuranceBranch() must run first to get fresh data. The row whose Id equals
            // idInsuranceBranch is marked selected; an empty list leaves the list view empty, with
            // nothing selected.
            InsuranceBranchEntity EntityInsuranceBranch = null;
            ListViewItem listViewItem = null;
            lv_Insurance.Items.Clear();
            if (_list_InsuranceBranch.Count > 0)
            {
                for (int Rows = 0; Rows < _list_InsuranceBranch.Count; Rows++)
                {
                    EntityInsuranceBranch = _list_InsuranceBranch[Rows];
                    listViewItem = new ListViewItem(new string[]
                                                         {
                                                             EntityInsuranceBranch.Id.ToString(),
                															EntityInsuranceBranch.Insurance_Branch_Name
                                                         });
                    listViewItem.Tag = EntityInsuranceBranch;
                    if (idInsuranceBranch == EntityInsuranceBranch.Id)
                    {
                        listViewItem.Selected = true;
                    }
                    lv_Insurance.Items.Add(listViewItem);
                }
            }

            // This covers an Id that is not in the list, such as the 0 passed by LoadData when no
            // entry has Id 0. In that case the first row in the list view is selected instead.
            if (lv_Insurance.SelectedItems.Count <= 0 && lv_Insurance.Items.Count > 0)
                lv_Insurance.Items[0].Selected = true;

            lv_Insurance.ReSort();
        }

        /// <summary>
        /// Override ham LoadData cua base
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // The order matters: fetch, fill the list and select the first row, show its
                // fields, then leave edit mode.
                LoadInsuranceBranch();
                LoadInsuranceBranch(0);
                LoadInsuranceBranchInfor();
                EnableControls(false);

                // This runs after EnableControls(false), which re-enables Add, Modify and Delete.
                // Running it earlier would leave those buttons on for a read-only user.
                if (IsReadOnly)
                {
                    bt_Add.Enabled = false;
                    bt_Delete.Enabled = false;
                    bt_Modify.Enabled = false;
                    bt_Cancel.Enabled = false;
                    bt_Save.Enabled = false;
                }
            }
            catch (CommonException Err)
            {
                // A CommonException gets a translated message, and any other exception gets the
                // generic text from UnknowException. The form state stays as far as the load got.
                ExMessageBox.Show(ExceptionTranslator.Translate(Err), "Thông báo", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
            catch (Exception Err)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(Err), "Thông báo", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Hien thi thong tin hang bao hiem.
        /// </summary>
        public void LoadInsuranceBranchInfor()
        {
            // Shows the selected row in the seven fields, or the first row when nothing is
            // selected; with no rows, every field is cleared. It runs on each selection change,
            // including selections made in code, such as in bt_Add_Click.
            InsuranceBranchEntity EntityInsurrance = null;
            if (lv_Insurance.Items.Count > 0)
            {
                if (lv_Insurance.SelectedItems.Count > 0)
                {
                    try
                    {
                        EntityInsurrance = lv_Insurance.SelectedItems[0].Tag as InsuranceBranchEntity;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        EntityInsurrance = lv_Insurance.Items[0].Tag as InsuranceBranchEntity;
                    }
                    catch
                    {
                    }
                }

                txtIdInsurance.Text = EntityInsurrance.Id.ToString();
                txtNameInsurance.Text = EntityInsurrance.Insurance_Branch_Name;
                txtDescription.Text = EntityInsurrance.Insurance_Branch_Desc;
                txtAddressInsurance.Text = EntityInsurrance.Insurance_Branch_Address;
                txtTelInsurance .Text = EntityInsurrance.Insurance_Branch_Tel;
                txtFaxInsurance .Text = EntityInsurrance.Insurance_Branch_Fax;
                txtEmailInsurance.Text = EntityInsurrance.Insurance_Branch_Email;
            }
            else
            {
                txtIdInsurance.Text = "";
                txtNameInsurance.Text = "";
                txtDescription.Text = "";
                txtAddressInsurance.Text = "";
                txtTelInsurance .Text = "";
                txtFaxInsurance .Text = "";
                txtEmailInsurance.Text = "";
            }
        }

        /// <summary>
        /// Kich hoat/vo hieu hoa cac nut va tu danh sach hang bao hiem.
        /// </summary>
        /// <param name="enable"></param>
        public void EnableControls(bool enable)
        {
            // true means edit mode: the fields and Save/Cancel turn on, while Add, Modify, Delete
            // and the list turn off, so no other row can be picked during the edit. false is the
            // reverse. txtIdInsurance is not switched here; Modify and Cancel handle it.
            editing = enable;
            bt_Add.Enabled = !enable;
            bt_Modify.Enabled = !enable;
            bt_Delete.Enabled = !enable;
            bt_Cancel.Enabled = enable;
            bt_Cancel.Visible = enable;
            bt_Save.Enabled = enable;
            bt_Save.Visible = enable;
            lv_Insurance.Enabled = !enable;
            lv_Insurance.Focus();
            lv_Insurance.TabIndex = 0;
            txtDescription.Enabled = enable;
            txtNameInsurance.Enabled = enable;
            txtAddressInsurance.Enabled = enable;
            txtTelInsurance .Enabled = enable;
            txtFaxInsurance .Enabled = enable;
            txtEmailInsurance.Enabled = enable;
        }

        /// <summary>
		/// Chuc nang load danh muc hang bao hiem.
        /// </summary>
		public void LoadInsuranceBranch()
		{
		    // This only fetches. The list view is cleared but not refilled, so callers follow it
		    // with LoadInsuranceBranch(int) to show rows.
		    lv_Insurance.Items.Clear();
		    AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
		    IParamServices services = factory.CreateParamServices();
		    _list_InsuranceBranch = services.SelectAllInsuranceBranch();
        }

        /// <summary>
        /// Khoi tao cac gia tri khi them moi hang bao hiem.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Add_Click(object sender, EventArgs e)
        {
            // Edit mode is entered first, so the list is already locked and editing is set when
            // the selection changes below.
            EnableControls(true);
            try
            {
                // Clearing the selection makes Save take the insert branch. It raises
                // SelectedIndexChanged, which refills the fields from the first row, so the fields
                // are cleared after this step. When no row is selected, SelectedItems[0] throws
                // and the empty catch ignores it.
                lv_Insurance.SelectedItems[0].Selected = false;
            }
            catch
            {
            }

            // The Id shown here is only a preview. The insert in InsertOrUpdateInsuranceBranch
            // calls CreateNewInsuranceBranchParamID again at save time, so the two differ if
            // another entry is stored in between.
            int id_Param = CreateNewInsuranceBranchParamID();
            txtIdInsurance.Text = id_Param.ToString();
            txtNameInsurance.Text = "";
            txtNameInsurance.Focus();
            txtDescription.Text = "";
            txtTelInsurance .Text = "";
            txtFaxInsurance .Text = "";
            txtEmailInsurance.Text = "";
            txtAddressInsurance.Text = "";
        }

        /// <summary>
        /// Tao moi id khi them hang bao hiem.
        /// </summary>
        /// <returns></returns>
        public int CreateNewInsuranceBranchParamID()
        {
            // Returns the highest stored Id plus one, read fresh from the service rather than from
            // _list_InsuranceBranch. Example: Ids 2, 5 and 3 give maxId 5 and return 6, and an
            // empty list returns 1.
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices services = factory.CreateParamServices();
            IList<InsuranceBranchEntity> list = services.SelectAllInsuranceBranch();
            int maxId = 0;
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (maxId <= list[i].Id)
                        maxId = list[i].Id;
                }
                maxId++;
            }
            catch (Exception Err)
            {
                // If the loop throws, the error is shown and maxId is returned as it stood,
                // without the increment.
                ExMessageBox.Show(Err.ToString());
            }

            return maxId;
        }

        /// <summary>
        /// Su kien click bt_Modify
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                // A selected row is required because Save updates the selected row's entity;
                // without one, Save would insert instead.
                if (lv_Insurance.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một hãng bảo hiểm cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                EnableControls(true);
                // The Id stays locked during Modify, and bt_Cancel_Click turns it back on.
                txtIdInsurance.Enabled = false;
                txtNameInsurance.Focus();

            }
            catch (Exception Err)
            {
                ExMessageBox.Show(Err.ToString());
            }

        }

        /// <summary>
        /// Su kien click bt_Delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // Edit controls are disabled before the delete runs; the delete itself asks for
                // confirmation and handles its own errors, and SetDirty runs only when the entry
                // was deleted.
                EnableControls(false);
                if (DeleteInsuranceBranch())
                    SetDirty(true);

            }
            catch (Exception Err)
            {
                ExMessageBox.Show(Err.ToString());
            }

        }

        /// <summary>
        /// Ham xoa hang bao hiem.
        /// </summary>
        /// <returns>true only when the entry was deleted</returns>
        public bool DeleteInsuranceBranch()
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices services = factory.CreateParamServices();

                if (lv_Insurance.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một hãng bảo hiểm cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                // The entity comes from the row's Tag. This method does not remove the row from
                // the list view.
                InsuranceBranchEntity branchToDelete = lv_Insurance.SelectedItems[0].Tag as InsuranceBranchEntity;
                
                DialogResult dlgRes = ExMessageBox.Show("Bạn chắc chắn muốn xóa hãng bảo hiểm này không ?", "Thông báo", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);
                
                // Answering No falls through to return false, so the caller does not call
                // SetDirty.
                if (dlgRes == DialogResult.Yes)
                {
                    services.DeleteInsuranceBranch(branchToDelete);
                    return true;
                }
            }
            catch (CommonException Err)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(Err), "Thông báo", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
            catch (Exception Err)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(Err), "Thông báo", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
            return false;
        }

        /// <summary>
        /// Su kien click bt_Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                EnableControls(false);
                // Modify disabled the Id box and EnableControls does not touch it, so it is turned
                // back on here.
                txtIdInsurance.Enabled = true;
                // The list, left as it was while editing, is fetched again and the selected entry
                // shown as stored, so the discarded input is not saved by a later Modify; after
                // Add, the first one.
                int id = lv_Insurance.SelectedItems.Count > 0 ? (lv_Insurance.SelectedItems[0].Tag as InsuranceBranchEntity).Id : 0;
                // This runs after the Id is read, because it clears the list view and, with it,
                // the selection.
                LoadInsuranceBranch();
                LoadInsuranceBranch(id);
                LoadInsuranceBranchInfor();
            }
            catch (Exception Err)
            {
                ExMessageBox.Show(Err.ToString());
            }

        }

        /// <summary>
        /// Su kien click bt_Save
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // editing is cleared here, before any service call, so the Monitor handlers are no
                // longer skipped from this point on.
                EnableControls(false);

                // A save that failed and showed its error goes back to edit mode, unsaved; SetDirty
                // runs only after a save that succeeded.
                if(CheckDataInput())
                {
                    if (!InsertOrUpdateInsuranceBranch())
                    {
                        EnableControls(true);
                        return;
                    }
                    SetDirty(true);
                }
                else
                {
                    EnableControls(true);
                }

            }
            catch (Exception Err)
            {
                ExMessageBox.Show(Err.ToString());
            }
        }

        /// <summary>
        /// Kiem tra du lieu.
        /// </summary>
        /// <returns></returns>
        public bool CheckDataInput()
        {
            // The checks run in the order Id, name, address, email and stop at the first failure.
            // Each failure shows a message, returns to edit mode and focuses the field, and
            // bt_Save_Click also calls EnableControls(true) on false. Any exception is swallowed
            // and returns false.
            bool result = false;
            try
            {
                // check ma hang bao hiem
                if (txtIdInsurance.Text == "")
                {
                    ExMessageBox.Show("Bạn phải nhập mã hãng bảo hiểm!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableControls(true);
                    txtIdInsurance.Focus();
                    return result;
                }
                //check ten hang bao hiem
                if (txtNameInsurance.Text.Trim() == "")
                {
                    ExMessageBox.Show("Tên hãng bảo hiểm không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableControls(true);
                    txtNameInsurance.Focus();
                    return result;
                }
                // The name is trimmed before the length test, so surrounding spaces do not count
                // toward the 50. An over-long name is cleared, not cut.
                if (txtNameInsurance.Text.Trim().Length > 50)
                {
                    ExMessageBox.Show("Bạn không được phép nhập quá 50 ký tự.!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableControls(true);
                    txtNameInsurance.Text = "";
                    txtNameInsurance.Focus();
                    return result;
                }

                //check dia chi hang bao hiem 
                if (txtAddressInsurance.Text.Trim() == "")
                {
                    ExMessageBox.Show("Địa chỉ của hãng bảo hiểm không được để trống.!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableControls(true);
                    txtAddressInsurance.Text = "";
                    txtAddressInsurance.Focus();
                    return result;
                }

                //check email
                if (!CheckEmail(txtEmailInsurance.Text.Trim()))
                {
                    ExMessageBox.Show("Định dạng email không đúng!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableControls(true);
                    txtEmailInsurance.Focus();
                    return result;
                }
                result = true;
            }
            catch (Exception err)
            {

                err.ToString();

            }
            return result;
        }

        /// <summary>
        /// Kiem tra cu phap email.
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public bool CheckEmail(string email)
        {
            bool result = false;
            if (email == "")
            {
                result = true;
            }
            else
            {
                // The pattern is anchored, so the whole text must be the address.
                Regex emailExpression = new Regex("^\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*$");
                if (emailExpression.Match(email).Success)
                    result = true;
            }
            return result;
        }

        /// <summary>
        /// Ham thuc hien them moi hoac luu.
        /// </summary>
        /// <returns>false when the service call failed and its error was shown</returns>
        public bool InsertOrUpdateInsuranceBranch()
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices services = factory.CreateParamServices();
                InsuranceBranchEntity EntityInsuranceBranch = new InsuranceBranchEntity();

                // A selected row means update. Its Tag entity is changed in place, so the list
                // view's object holds the typed values even if the update throws; Cancel fetches
                // the stored values again.
                if (lv_Insurance.SelectedItems.Count > 0)
                {
                    EntityInsuranceBranch = lv_Insurance.SelectedItems[0].Tag as InsuranceBranchEntity;
                    // A non-numeric Id makes Convert.ToInt32 throw. The general catch reports it,
                    // and the method returns false.
                    EntityInsuranceBranch.Id = Convert.ToInt32(txtIdInsurance.Text.Trim());
                    EntityInsuranceBranch.Insurance_Branch_Name = txtNameInsurance.Text;
                    EntityInsuranceBranch.Insurance_Branch_Address = txtAddressInsurance.Text;
                    EntityInsuranceBranch.Insurance_Branch_Tel = txtTelInsurance .Text;
                    EntityInsuranceBranch.Insurance_Branch_Fax = txtFaxInsurance .Text;
                    EntityInsuranceBranch.Insurance_Branch_Email = txtEmailInsurance.Text;
                    EntityInsuranceBranch.Insurance_Branch_Desc = txtDescription.Text;

                    services.UpdateInsuranceBranch(EntityInsuranceBranch);
                }
                else
                {

                    // The insert takes a fresh Id from CreateNewInsuranceBranchParamID, not the Id
                    // shown in txtIdInsurance.
                    EntityInsuranceBranch.Id = CreateNewInsuranceBranchParamID();
                    EntityInsuranceBranch.Insurance_Branch_Name = txtNameInsurance.Text;
                    EntityInsuranceBranch.Insurance_Branch_Address = txtAddressInsurance.Text;
                    EntityInsuranceBranch.Insurance_Branch_Tel = txtTelInsurance .Text;
                    EntityInsuranceBranch.Insurance_Branch_Fax = txtFaxInsurance .Text;
                    EntityInsuranceBranch.Insurance_Branch_Email = txtEmailInsurance.Text;
                    EntityInsuranceBranch.Insurance_Branch_Desc = txtDescription.Text;
                    services.InsertInsuranceBranch(EntityInsuranceBranch);
                }
                return true;
            }
            catch (CommonException Err)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(Err), "Thông báo", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
            catch (Exception Err)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(Err), "Thông báo", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
            return false;
        }

        /// <summary>
        /// Su kien click nut tim kiem.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bntSearch_Click(object sender, EventArgs e)
        {
            SearchingInsuranceBranch();
        }

        /// <summary>
        /// Thuc hien tim kiem hang bao hiem.
        /// </summary>
        private void SearchingInsuranceBranch()
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices services = factory.CreateParamServices();
            try
            {

                // Blank search text shows all entries again. In both cases the result goes only to
                // the list view, not to _list_InsuranceBranch.
                if (txtMaterialNameSearch.Text.Trim() != "")
                {
                    IList<InsuranceBranchEntity> listInsuranceBranchSearched = services.SelectInsuranceBranchByName(txtMaterialNameSearch.Text.Trim());
                    ViewAllInsuranceBranch(listInsuranceBranchSearched);
                }
                else
                {
                    IList<InsuranceBranchEntity> listInsuranceBranchSearched = services.SelectAllInsuranceBranch();
                    ViewAllInsuranceBranch(listInsuranceBranchSearched);
                }
            }
            catch (CommonException Err)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(Err), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception Err)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(Err), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Load danh sach tim kiem.
        /// </summary>
        /// <param name="listInsuranceBranch"></param>
        private void ViewAllInsuranceBranch(IList<InsuranceBranchEntity> listInsuranceBranch)
        {
            // Unlike LoadInsuranceBranch(int), this marks the first entry of the result, in the
            // result's own order, as selected, and adds no fallback. A null result leaves the list
            // view empty.
            lv_Insurance.Items.Clear();
            if (listInsuranceBranch != null)
            {
                ListViewItem listViewItem = null;
                for (int Rows = 0; Rows < listInsuranceBranch.Count; Rows++)
                {
                    listViewItem = new ListViewItem(new string[]
                                                        {
                                                            listInsuranceBranch[Rows].Id.ToString(),
                                														listInsuranceBranch[Rows].Insurance_Branch_Name
                                                        });
                    listViewItem.Tag = listInsuranceBranch[Rows];
                    if (Rows == 0) listViewItem.Selected = true;
                    lv_Insurance.Items.Add(listViewItem);
                }
            }
        }

        /// <summary>
        /// Su kien click chon item trong list view item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_InsuranceBranch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the detail fields in step with the list, including for selections made in
            // code.
            LoadInsuranceBranchInfor();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer container. It is disposed only when disposing is true,
            // and then the base dialog disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Designer layout. txtIdInsurance is ReadOnly, so the Id can't be typed; txtNameInsurance
		/// allows 50 characters; Save and Cancel start hidden; the list allows one selection and
		/// sorts ascending; and bt_Close closes the dialog through DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.label9 = new System.Windows.Forms.Label();
            this.bt_Close = new System.Windows.Forms.Button();
            this.txtMaterialNameSearch = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.bntSearch = new System.Windows.Forms.Button();
            this.bt_Modify = new System.Windows.Forms.Button();
            this.bt_Add = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.txtNameInsurance = new System.Windows.Forms.TextBox();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.txtIdInsurance = new System.Windows.Forms.TextBox();
            this.txtAddressInsurance = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lv_Insurance = new ListViewSorter.ExListViewSorter();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFaxInsurance = new WindowsControlLibrary1.ControlNumberEdit();
            this.txtEmailInsurance = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTelInsurance = new WindowsControlLibrary1.ControlNumberEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(132, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Danh sách hãng bảo hiểm";
            // 
            // bt_Close
            // 
            this.bt_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Close.Image = global::ParamManager.Properties.Resources.Close_16x16;
            this.bt_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Close.Location = new System.Drawing.Point(508, 387);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 23);
            this.bt_Close.TabIndex = 15;
            this.bt_Close.Text = "&Đóng";
            this.bt_Close.UseVisualStyleBackColor = true;
            // 
            // txtMaterialNameSearch
            // 
            this.txtMaterialNameSearch.Location = new System.Drawing.Point(75, 21);
            this.txtMaterialNameSearch.Name = "txtMaterialNameSearch";
            this.txtMaterialNameSearch.Size = new System.Drawing.Size(162, 20);
            this.txtMaterialNameSearch.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtMaterialNameSearch);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.bntSearch);
            this.groupBox1.Location = new System.Drawing.Point(13, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 49);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tìm kiếm";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Tên hãng";
            // 
            // bntSearch
            // 
            this.bntSearch.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
            this.bntSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bntSearch.Location = new System.Drawing.Point(243, 18);
            this.bntSearch.Name = "bntSearch";
            this.bntSearch.Size = new System.Drawing.Size(73, 23);
            this.bntSearch.TabIndex = 1;
            this.bntSearch.Text = "&Tìm kiếm";
            this.bntSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bntSearch.UseVisualStyleBackColor = true;
            this.bntSearch.Click += new System.EventHandler(this.bntSearch_Click);
            // 
            // bt_Modify
            // 
            this.bt_Modify.Image = global::ParamManager.Properties.Resources.Pen_16x16;
            this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Modify.Location = new System.Drawing.Point(94, 387);
            this.bt_Modify.Name = "bt_Modify";
            this.bt_Modify.Size = new System.Drawing.Size(75, 23);
            this.bt_Modify.TabIndex = 13;
            this.bt_Modify.Text = "&Sửa";
            this.bt_Modify.UseVisualStyleBackColor = true;
            this.bt_Modify.Click += new System.EventHandler(this.bt_Modify_Click);
            // 
            // bt_Add
            // 
            this.bt_Add.Image = global::ParamManager.Properties.Resources.Add_16x16;
            this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Add.Location = new System.Drawing.Point(13, 387);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(75, 23);
            this.bt_Add.TabIndex = 12;
            this.bt_Add.Text = "&Thêm";
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Image = global::ParamManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save.Location = new System.Drawing.Point(331, 358);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(75, 23);
            this.bt_Save.TabIndex = 10;
            this.bt_Save.Text = "&Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Visible = false;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Image = global::ParamManager.Properties.Resources.cancel1;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(412, 358);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 11;
            this.bt_Cancel.Text = "&Hủy";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Visible = false;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Image = global::ParamManager.Properties.Resources.delete1;
            this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Delete.Location = new System.Drawing.Point(175, 387);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(75, 23);
            this.bt_Delete.TabIndex = 14;
            this.bt_Delete.Text = "&Xóa";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // txtNameInsurance
            // 
            this.txtNameInsurance.Location = new System.Drawing.Point(331, 114);
            this.txtNameInsurance.MaxLength = 50;
            this.txtNameInsurance.Name = "txtNameInsurance";
            this.txtNameInsurance.Size = new System.Drawing.Size(252, 20);
            this.txtNameInsurance.TabIndex = 4;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tên hãng bảo hiểm";
            this.columnHeader2.Width = 150;
            // 
            // txtIdInsurance
            // 
            this.txtIdInsurance.Location = new System.Drawing.Point(331, 88);
            this.txtIdInsurance.Name = "txtIdInsurance";
            this.txtIdInsurance.ReadOnly = true;
            this.txtIdInsurance.Size = new System.Drawing.Size(44, 20);
            this.txtIdInsurance.TabIndex = 3;
            // 
            // txtAddressInsurance
            // 
            this.txtAddressInsurance.Location = new System.Drawing.Point(331, 140);
            this.txtAddressInsurance.MaxLength = 200;
            this.txtAddressInsurance.Name = "txtAddressInsurance";
            this.txtAddressInsurance.Size = new System.Drawing.Size(252, 20);
            this.txtAddressInsurance.TabIndex = 5;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(331, 249);
            this.txtDescription.MaxLength = 200;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(252, 92);
            this.txtDescription.TabIndex = 9;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mã";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(256, 255);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Ghi chú";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(256, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Tên hãng";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(256, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Địa chỉ";
            // 
            // lv_Insurance
            // 
            this.lv_Insurance.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_Insurance.FullRowSelect = true;
            this.lv_Insurance.Location = new System.Drawing.Point(13, 85);
            this.lv_Insurance.MultiSelect = false;
            this.lv_Insurance.Name = "lv_Insurance";
            this.lv_Insurance.ShowItemToolTips = true;
            this.lv_Insurance.Size = new System.Drawing.Size(237, 296);
            this.lv_Insurance.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Insurance.TabIndex = 2;
            this.lv_Insurance.UseCompatibleStateImageBehavior = false;
            this.lv_Insurance.View = System.Windows.Forms.View.Details;
            this.lv_Insurance.SelectedIndexChanged += new System.EventHandler(this.lv_InsuranceBranch_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(256, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Mã";
            // 
            // txtFaxInsurance
            // 
            this.txtFaxInsurance.AutoSize = true;
            this.txtFaxInsurance.Location = new System.Drawing.Point(331, 194);
            this.txtFaxInsurance.MaxLength = 15;
            this.txtFaxInsurance.Name = "txtFaxInsurance";
            this.txtFaxInsurance.ReadOnly = false;
            this.txtFaxInsurance.Size = new System.Drawing.Size(156, 21);
            this.txtFaxInsurance.TabIndex = 7;
            // 
            // txtEmailInsurance
            // 
            this.txtEmailInsurance.Location = new System.Drawing.Point(331, 221);
            this.txtEmailInsurance.MaxLength = 50;
            this.txtEmailInsurance.Name = "txtEmailInsurance";
            this.txtEmailInsurance.Size = new System.Drawing.Size(252, 20);
            this.txtEmailInsurance.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(256, 224);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Email";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(255, 198);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(24, 13);
            this.label12.TabIndex = 20;
            this.label12.Text = "Fax";
            // 
            // txtTelInsurance
            // 
            this.txtTelInsurance.AutoSize = true;
            this.txtTelInsurance.Location = new System.Drawing.Point(331, 167);
            this.txtTelInsurance.MaxLength = 15;
            this.txtTelInsurance.Name = "txtTelInsurance";
            this.txtTelInsurance.ReadOnly = false;
            this.txtTelInsurance.Size = new System.Drawing.Size(156, 21);
            this.txtTelInsurance.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(256, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Điện thoại";
            // 
            // InsuranceBranchManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 417);
            this.Controls.Add(this.txtTelInsurance);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtFaxInsurance);
            this.Controls.Add(this.txtEmailInsurance);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_Modify);
            this.Controls.Add(this.bt_Add);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.txtNameInsurance);
            this.Controls.Add(this.txtIdInsurance);
            this.Controls.Add(this.txtAddressInsurance);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lv_Insurance);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "InsuranceBranchManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Danh mục hãng bảo hiểm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
