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
    /// Danh mục nhà cung cấp
    /// </summary>
    public partial class SupplierManagerForm : BaseDialog
    {
        private IList<SupplierEntity> _list_supplier = new List<SupplierEntity>();
        // True while a supplier is added or modified; the monitor handlers then leave the list as it is.
        private bool editing = false;

        public SupplierManagerForm()
        {
            InitializeComponent();
            FunctionID = Constants.SUPPLIER_PARAM_MANAGER_ID;
        }

        public override void connectHandler()
        {
            lv_Supplier.setColumnStyle(0, ListViewSorter.HeaderStyles.Normal);
            this.Monitor.OnInsertSupplier += new ChangeEntityEventHandler(Monitor_OnInsertSupplier);
            this.Monitor.OnUpdateSupplier += new ChangeEntityEventHandler(Monitor_OnUpdateSupplier);
            this.Monitor.OnDeleteSupplier += new ChangeEntityEventHandler(Monitor_OnDeleteSupplier);
        }

        private void Monitor_OnInsertSupplier(DataChangedEvent e)
        {
            // While a supplier is added or modified the list is locked and left as it is, since
            // selecting another row would make Save update that row.
            if (editing) return;
            SupplierEntity changedSupplier = e.Entity as SupplierEntity;
            LoadSuppliers();
            LoadSuppliers(changedSupplier.Id);
            LoadSupplierInfor();
        }

        private void Monitor_OnUpdateSupplier(DataChangedEvent e)
        {
            // Left as it is while a supplier is edited, as on insert.
            if (editing) return;
            SupplierEntity changedSupplier = e.Entity as SupplierEntity;
            LoadSuppliers();
            LoadSuppliers(changedSupplier.Id);
            LoadSupplierInfor();
        }

        /// <summary>
        /// After a delete the supplier with the largest Id below the deleted one is selected, or
        /// the first row when there is none; while a supplier is edited, as on insert, the list is
        /// left as it is.
        /// </summary>
        private void Monitor_OnDeleteSupplier(DataChangedEvent e)
        {
            if (editing) return;
            SupplierEntity deletedSupplier = e.Entity as SupplierEntity;
            LoadSuppliers();
            int id = 0;
            for (int i = 0; i < _list_supplier.Count; i++)
            {
                if (_list_supplier[i].Id < deletedSupplier.Id && _list_supplier[i].Id > id)
                    id = _list_supplier[i].Id;
            }
            LoadSuppliers(id);
            LoadSupplierInfor();
        }

        public override void LoadData()
        {
            try
            {
                LoadSuppliers();
                LoadSuppliers(0);
                LoadSupplierInfor();
                EnableControls(false);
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
        /// Load danh sách nhà cung cấp
        /// </summary>
        public void LoadSuppliers()
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices service = factory.CreateParamServices();
            _list_supplier = service.SelectAllSupplier();
        }

        /// <summary>
        /// Hiện danh sách nhà cung cấp và chọn nhà cung cấp có mã idSupplier (hoặc dòng đầu)
        /// </summary>
        public void LoadSuppliers(int idSupplier)
        {
            lv_Supplier.Items.Clear();
            for (int i = 0; i < _list_supplier.Count; i++)
            {
                SupplierEntity supplier = _list_supplier[i];
                ListViewItem item = new ListViewItem(new string[] { supplier.Id.ToString(), supplier.SupplierName });
                item.Tag = supplier;
                if (idSupplier == supplier.Id)
                    item.Selected = true;
                lv_Supplier.Items.Add(item);
            }
            if (lv_Supplier.SelectedItems.Count == 0 && lv_Supplier.Items.Count > 0)
                lv_Supplier.Items[0].Selected = true;
            lv_Supplier.ReSort();
        }

        /// <summary>
        /// Load thông tin nhà cung cấp đang chọn
        /// </summary>
        public void LoadSupplierInfor()
        {
            SupplierEntity supplier = null;
            if (lv_Supplier.SelectedItems.Count > 0)
                supplier = lv_Supplier.SelectedItems[0].Tag as SupplierEntity;
            else if (lv_Supplier.Items.Count > 0)
                supplier = lv_Supplier.Items[0].Tag as SupplierEntity;

            if (supplier != null)
            {
                txtID.Text = supplier.Id.ToString();
                txtName.Text = supplier.SupplierName;
                txtDescription.Text = supplier.Description;
            }
            else
            {
                txtID.Text = "";
                txtName.Text = "";
                txtDescription.Text = "";
            }
        }

        /// <summary>
        /// true: soạn thảo (các ô nhập, Lưu, Huỷ); false: xem danh sách (Thêm, Sửa, Xoá)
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
            lv_Supplier.Enabled = !enable;
            txtDescription.Enabled = enable;
            txtName.Enabled = enable;
        }

        /// <summary>
        /// Tạo mã mới cho nhà cung cấp: mã lớn nhất cộng 1
        /// </summary>
        public int CreateNewSupplierID()
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices service = factory.CreateParamServices();
            IList<SupplierEntity> suppliers = service.SelectAllSupplier();
            int max = 0;
            for (int i = 0; i < suppliers.Count; i++)
            {
                if (max < suppliers[i].Id)
                    max = suppliers[i].Id;
            }
            return max + 1;
        }

        /// <summary>
        /// Kiểm tra dữ liệu nhập
        /// </summary>
        public bool CheckDataInput()
        {
            if (txtName.Text.Trim() == "")
            {
                ExMessageBox.Show("Tên Nhà cung cấp không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Có dòng đang chọn thì sửa nhà cung cấp đó, không có (sau Thêm) thì thêm mới; trả về false khi lưu lỗi
        /// </summary>
        public bool InsertOrUpdateSupplier()
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices service = factory.CreateParamServices();
                SupplierEntity supplier = new SupplierEntity();
                supplier.SupplierName = txtName.Text;
                supplier.Description = txtDescription.Text;
                if (lv_Supplier.SelectedItems.Count > 0)
                {
                    supplier.Id = (lv_Supplier.SelectedItems[0].Tag as SupplierEntity).Id;
                    service.UpdateSupplier(supplier);
                }
                else
                {
                    supplier.Id = CreateNewSupplierID();
                    service.InsertSupplier(supplier);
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

        /// <summary>
        /// Xoá nhà cung cấp đang chọn, sau khi người dùng xác nhận; trả về true khi đã xoá
        /// </summary>
        public bool DeleteSupplier()
        {
            try
            {
                if (lv_Supplier.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một Nhà cung cấp cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (DialogResult.Yes == ExMessageBox.Show("Bạn có chắc chắn muốn xoá hay không?", "Thông báo",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                    IParamServices service = factory.CreateParamServices();
                    service.DeleteSupplier(lv_Supplier.SelectedItems[0].Tag as SupplierEntity);
                    return true;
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

        /// <summary>
        /// Tìm theo tên; ô tìm kiếm trống thì hiện tất cả
        /// </summary>
        private void SearchingSupplier()
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IParamServices service = factory.CreateParamServices();
                if (txtSupplierNameSearch.Text.Trim() != "")
                    _list_supplier = service.SelectSupplierByName(txtSupplierNameSearch.Text.Trim());
                else
                    _list_supplier = service.SelectAllSupplier();
                LoadSuppliers(0);
                LoadSupplierInfor();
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

        private void bt_Add_Click(object sender, EventArgs e)
        {
            EnableControls(true);
            // No selected row makes Save insert.
            lv_Supplier.SelectedItems.Clear();
            txtID.Text = CreateNewSupplierID().ToString();
            txtName.Text = "";
            txtDescription.Text = "";
            txtName.Focus();
        }

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            if (lv_Supplier.SelectedItems.Count <= 0)
            {
                ExMessageBox.Show("Bạn hãy chọn một Nhà cung cấp cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                EnableControls(true);
                txtName.Focus();
            }
        }

        private void bt_Delete_Click(object sender, EventArgs e)
        {
            if (DeleteSupplier())
                SetDirty(true);
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            if (CheckDataInput())
            {
                EnableControls(false);
                // A save that failed and showed its error goes back to edit mode, unsaved.
                if (!InsertOrUpdateSupplier())
                {
                    EnableControls(true);
                    return;
                }
                SetDirty(true);
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            // Back to the row being modified, or to the first row after Add, with the list, left
            // as it was while editing, fetched again.
            int id;
            int.TryParse(txtID.Text, out id);
            EnableControls(false);
            LoadSuppliers();
            LoadSuppliers(id);
            LoadSupplierInfor();
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bntSearch_Click(object sender, EventArgs e)
        {
            SearchingSupplier();
        }

        private void lv_Supplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSupplierInfor();
        }

        private void txtSupplierNameSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SearchingSupplier();
            }
        }
    }
}
