/*
 * Shows the examination chairs in a sorted list view and lets the user add, edit and delete them
 * through IParamServices. ChairList caches every chair in c_list, LoadChairs draws that cache into
 * lv_Chair, and LoadChairInfor copies the selected row's ChairEntity into the text boxes. Saving
 * and deleting only call the service and do not reload anything themselves. The list is rebuilt by
 * the Monitor insert, update and delete handlers that connectHandler subscribes. EnableControls
 * switches between browse and edit mode, and isUpdate with c_entity decides whether Save inserts a
 * new chair or updates an existing one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using BaseImplementModule.Commons.Forms;
using System.Windows.Forms;
using Entities;
using Translator;
using SupportLibrary.Forms;
using Monitors.Events;
using Monitors;
using Monitors.Handlers;
using ISevicesLib;
using ISevicesLib.Factories;
using ParamManager.Commons;
namespace ParamManager.Functions.Forms
{
    /// <summary>
    /// Derives from BaseDialog, which supplies the IsReadOnly, FunctionID and SetDirty members and
    /// the connectHandler and LoadData overrides used below.
    /// </summary>
    public class FauteuilParamManagerForm : BaseDialog
    {
        /// <summary>
        /// Sorted ascending by the designer, so row order can differ from c_list order; each row's
        /// Tag holds its ChairEntity.
        /// </summary>
        private ListViewSorter.ExListViewSorter lv_Chair;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label label1;
        private GroupBox groupBox1;
        private TextBox txt_Description;
        private Label label4;
        private TextBox txt_ChairName;
        private Label label3;
        private TextBox txt_ChairIDCode;
        private Label label2;
        private Button bt_Add;
        private Button bt_Modify;
        private Button bt_Delete;
        private Button bt_Save;
        private Button bt_Cancel;
        private Button bt_Close;
        /// <summary>
        /// Set to true by Modify and to false by Add. InsertOrUpdateChair reads it to choose update
        /// or insert, and TestChairIDCode reads it to exclude the edited chair's own code.
        /// </summary>
        private bool isUpdate = false;
        /// <summary>
        /// Chair captured when Modify is clicked; only its Id is used, as the Id of the entity sent
        /// on update.
        /// </summary>
        private ChairEntity c_entity = null;
        /// <summary>
        /// Replaced on each successful ChairList call and kept as it was when the service call
        /// fails. It starts empty, so LoadChairs can run before the first load.
        /// </summary>
        private IList<ChairEntity> c_list = new List<ChairEntity>();
        private System.ComponentModel.IContainer components = null;
        public FauteuilParamManagerForm():base()
        {
            InitializeComponent();
            this.FunctionID = Constants.FAUREUIL_PARAM_MANAGER_FUNCTION_ID;
        }

        /// <summary>
        /// Hàm liên kết event
        /// </summary>
        public override void connectHandler()
        {
            // These handlers are what reload c_list and the view after a save or delete made from
            // this dialog.
            Monitor.OnInsertChair += new ChangeEntityEventHandler(Monitor_OnInsertChair);
            Monitor.OnUpdateChair += new ChangeEntityEventHandler(Monitor_OnUpdateChair);
            Monitor.OnDeleteChair += new ChangeEntityEventHandler(Monitor_OnDeleteChair);
            base.connectHandler();
        }

        /// <summary>
        /// Hàm hiển thị giao diện
        /// </summary>
        public override void LoadData()
        {
            // Starts in browse mode. In read-only mode the editing buttons are then disabled,
            // although EnableControls(false) left them visible.
            EnableControls(false);
            if (IsReadOnly)
            {
                bt_Add.Enabled = false;
                bt_Cancel.Enabled = false;
                bt_Delete.Enabled = false;
                bt_Modify.Enabled = false;
                bt_Save.Enabled = false;
            }
            // The order matters: c_list must be filled before LoadChairs draws it, and a row must
            // be selected before LoadChairInfor reads it. Id 0 falls back to the first row.
            ChairList();
            LoadChairs(0);
            LoadChairInfor();
        }

        /// <summary>
        /// Event Insert ghế khám
        /// </summary>
        /// <param name="e"></param>
        void Monitor_OnInsertChair(DataChangedEvent e)
        {
            // The list is reloaded from the service before the new chair's Id is looked up in it,
            // so LoadChairs can select the inserted row.
            ChairList();
            ChairEntity changedChair = e.Entity as ChairEntity;
            // e.Entity is cast with "as", so an event whose entity is not a ChairEntity makes changedChair
            // null and the Id read throws.
            LoadChairs(changedChair.Id);
        }

        /// <summary>
        /// Event Update ghế khám
        /// </summary>
        /// <param name="e"></param>
        void Monitor_OnUpdateChair(DataChangedEvent e)
        {
            // Same reload-then-select step as the insert handler, so the edited chair stays
            // selected after the update.
            ChairList();
            ChairEntity changedChair = e.Entity as ChairEntity;
            LoadChairs(changedChair.Id);
        }
        
        /// <summary>
        /// Event Delete ghế khám
        /// </summary>
        /// <param name="e"></param>
        void Monitor_OnDeleteChair(DataChangedEvent e)
        {
            ChairList();
            ChairEntity deletedChair = e.Entity as ChairEntity;
            // deletedChair is only read after this check, when at least one chair remains.
            if (c_list.Count == 0)
            {
                // With no chair left, the fields of the deleted chair are cleared by hand.
                txt_ChairIDCode.Text = "";
                txt_ChairName.Text = "";
                txt_Description.Text = "";
                LoadChairs(0);
                return;
            }

            // Selects the chair with the largest Id below the deleted one, starting from
            // c_list[0]. The break stops the scan at the first Id not below the deleted Id, so the
            // result is the nearest lower Id only when c_list is in ascending Id order. Example:
            // Ids 3, 5 and 9 with 7 deleted: the start is distance 4 at Id 3, then Id 5 gives
            // distance 2, then Id 9 breaks the scan, and Id 5 is selected. If the deleted Id is
            // below every Id left, the scan breaks at once and c_list[0] is selected.
            int khoangCachNhoNhat = deletedChair.Id - c_list[0].Id;
            int idGheChon = c_list[0].Id;
            for (int i = 0; i < c_list.Count; i++)
            {
                if (c_list[i].Id < deletedChair.Id)
                {
                    if (deletedChair.Id - c_list[i].Id < khoangCachNhoNhat)
                    {
                        khoangCachNhoNhat = deletedChair.Id - c_list[i].Id;
                        idGheChon = c_list[i].Id;
                    }
                }
                else
                {
                    break;
                }
            }
            LoadChairs(idGheChon);
        }
       
        /// <summary>
        /// Loading danh sách ghế khám
        /// </summary>
        private void ChairList()
        {
            // A fresh service object is taken from the factory on each call, as in the insert,
            // update and delete methods.
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices paramServices = factory.CreateParamServices();
            try
            {
                // On either exception the translated message is shown and c_list keeps its
                // previous contents.
                c_list = paramServices.SelectAllChair();
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loading thông tin ghế khám
        /// </summary>
        /// <param name="id"></param>
        public void LoadChairs(int id)
        {
            lv_Chair.Items.Clear();
            // tmpList is the same list object as c_list, not a copy.
            IList<ChairEntity> tmpList = c_list;
            ListViewItem item = null;
            ChairEntity c = null;
            // An empty cache leaves the view empty and returns before the fallback below, which
            // would otherwise fail on Items[0].
            if (tmpList.Count <= 0) return;
            for (int i = 0; i < tmpList.Count; i++)
            {
                c = tmpList[i];
                item = new ListViewItem(new string[] { c.ChairIDCode, c.ChairName });
                item.Tag = c;
                lv_Chair.Items.Add(item);
                // The list sorts itself, so the item just added is selected, not Items[i]. Id 0
                // means no particular chair is requested.
                if (id != 0 && id == c.Id) item.Selected = true;
            }
            // When the id was 0 or was not found, the first row in sorted order is selected, which
            // need not be c_list[0].
            if (lv_Chair.SelectedItems.Count <= 0)
            {
                lv_Chair.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Loading thông tin ghế khám
        /// </summary>
        public void LoadChairInfor()
        {
            ChairEntity c = null;
            // With no rows the text boxes keep whatever they held. With rows but no selection, the
            // first row is shown.
            if (lv_Chair.Items.Count == 0) return;
            if (lv_Chair.SelectedItems.Count > 0)
            {
                c = lv_Chair.SelectedItems[0].Tag as ChairEntity;
            }
            else
            {
                c = lv_Chair.Items[0].Tag as ChairEntity;
            }
            txt_ChairIDCode.Text = c.ChairIDCode;
            txt_ChairName.Text = c.ChairName;
            txt_Description.Text = c.Description;
           
        }

        /// <summary>
        /// Hàm thiết lập trạng thái
        /// </summary>
        /// <param name="enable"></param>
        public void EnableControls(bool enable)
        {
            // Browse mode (false) shows Add, Modify and Delete, locks the text boxes and enables
            // the list. Edit mode (true) swaps in Save and Cancel, unlocks the text boxes and
            // disables the list, so the selected row cannot change during an edit.
            bt_Add.Enabled = !enable;
            bt_Add.Visible = !enable;
            bt_Modify.Enabled = !enable;
            bt_Modify.Visible = !enable;
            bt_Delete.Enabled = !enable;
            bt_Delete.Visible = !enable;
            bt_Cancel.Enabled = enable;
            bt_Cancel.Visible = enable;
            bt_Save.Enabled = enable;
            bt_Save.Visible = enable;
            txt_ChairIDCode.ReadOnly = !enable;
            txt_ChairName.ReadOnly = !enable;
            txt_Description.ReadOnly = !enable;
            lv_Chair.Enabled = !enable;

        }

        /// <summary>
        /// Kiểm tra mã ghế khám
        /// </summary>
        /// <param name="ChairIDCode"></param>
        /// <returns></returns>
        public bool TestChairIDCode(string ChairIDCode)
        {
            bool isDuplicate = false;
            string oldChairIDCode = "";
            IList<ChairEntity> cList = c_list;
            ChairEntity c = null;
            // On an insert, or with no selected item, oldChairIDCode stays empty, so every existing code
            // counts against the input.
            if (isUpdate && lv_Chair.SelectedItems.Count > 0)
            {
                c = lv_Chair.SelectedItems[0].Tag as ChairEntity;
                oldChairIDCode = c.ChairIDCode;
            }
            for (int i = 0; i < cList.Count; i++)
            {
                // A code counts as a duplicate only if it matches another chair, ignoring case.
                // On an edit the selected chair's own code is excluded, so an edit that keeps its
                // code passes.
                if (cList[i].ChairIDCode.ToLower() == ChairIDCode.ToLower() && cList[i].ChairIDCode.ToLower() != oldChairIDCode.ToLower())
                {
                    isDuplicate = true;
                    break;
                }
            }
            // Example: with codes A1 and B2 while editing B2, input "b2" matches B2 but equals the
            // old code, so it is not a duplicate; input "a1" matches A1 and is a duplicate. The
            // exclusion compares codes, not Ids.
            return isDuplicate;
        }
        
        /// <summary>
        /// Thêm mới hoặc cập nhật ghế khám
        /// </summary>
        /// <returns>false when the service call failed and its error was shown</returns>
        public bool InsertOrUpdateChair()
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices paramServices = factory.CreateParamServices();
            ChairEntity c = null;
            try
            {
                //Update
                if (isUpdate)
                {
                    // A new entity with c_entity's Id is sent, so the cached chair only changes
                    // when the update notification reloads the list.
                    c = new ChairEntity();
                    c.Id = c_entity.Id;
                    c.ChairIDCode = txt_ChairIDCode.Text;
                    c.ChairName = txt_ChairName.Text;
                    c.Description = txt_Description.Text;
                    paramServices.UpdateChair(c);
                    SetDirty(true);
                }
                else
                {
                    //Insert
                    c = new ChairEntity();
                    c.ChairIDCode = txt_ChairIDCode.Text;
                    c.ChairName = txt_ChairName.Text;
                    c.Description = txt_Description.Text;
                    paramServices.InsertChair(c);
                    SetDirty(true);
                }
                // bt_Save_Click calls SetDirty(true) again after this success, so the dialog is
                // marked changed either way.
                return true;
            }
            catch (AppcationExceptions.CommonException ex)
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
        /// Xóa ghế khám
        /// </summary>
        /// <returns>true only when the chair was deleted</returns>
        public bool DeleteChair()
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices paramServices = factory.CreateParamServices();
            // The check and the Yes/No prompt come before the try, so only the service call is
            // covered by the error handling.
            if (lv_Chair.SelectedItems.Count <= 0)
            {
                ExMessageBox.Show("Bạn hãy chọn ghế khám cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            ChairEntity c = lv_Chair.SelectedItems[0].Tag as ChairEntity;
            DialogResult result = ExMessageBox.Show("Bạn có chắc là xóa ghế khám này?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            try
            {
                // A No answer does nothing, and bt_Delete_Click then leaves the form as it was.
                if (result == DialogResult.Yes)
                {
                    paramServices.DeleteChair(c);
                    return true;
                }
            }
            catch (AppcationExceptions.CommonException ex)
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
        /// Kiểm tra dữ liệu nhập vào
        /// </summary>
        /// <returns></returns>
        public bool CheckDataInput()
        {
            bool isValid = false;
            // Only an exactly empty code or name is rejected, so a value of spaces passes. The
            // checks run in order: code, duplicate, name. The first failure shows its message and
            // focuses its box.
            if (txt_ChairIDCode.Text == "")
            {
                ExMessageBox.Show("Bạn hãy nhập mã ghế khám!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txt_ChairIDCode.Focus();
                return isValid;
            }
            //Nếu trùng mã
            if (TestChairIDCode(txt_ChairIDCode.Text))
            {
                ExMessageBox.Show("Mã này đã tồn tại!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txt_ChairIDCode.Focus();
                return isValid;
            }
            if (txt_ChairName.Text == "")
            {
                ExMessageBox.Show("Bạn hãy nhập tên ghế khám!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txt_ChairName.Focus();
                return isValid;
            }
            isValid = true;
            return isValid;
        }

        private void lv_Chair_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the text boxes in step with whichever row is selected.
            LoadChairInfor();
        }

        /// <summary>
        /// The fields are cleared for a new entry. isUpdate = false sends Save down the
        /// insert path.
        /// </summary>
        private void bt_Add_Click(object sender, EventArgs e)
        {
            EnableControls(true);
            txt_ChairIDCode.Text = "";
            txt_ChairName.Text = "";
            txt_Description.Text = "";
            isUpdate = false;
        }

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            if (lv_Chair.SelectedItems.Count == 0)
            {
                ExMessageBox.Show("Bạn chọn ghế khám cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lv_Chair.Focus();
                return;

            }
            else
            {
                EnableControls(true);
                isUpdate = true;
                if (lv_Chair.SelectedItems.Count > 0)
                {
                    // c_entity fixes the Id the update will carry. The list is disabled while
                    // editing, so it stays the row shown in the fields.
                    c_entity = lv_Chair.SelectedItems[0].Tag as ChairEntity;
                }
                else
                {
                    c_entity = lv_Chair.Items[0].Tag as ChairEntity;
                }
                LoadChairInfor();
            }
        }

        private void bt_Delete_Click(object sender, EventArgs e)
        {
            // Browse mode is set first. After a successful delete, the view is rebuilt by
            // Monitor_OnDeleteChair, which picks the row to select.
            EnableControls(false);
            if (DeleteChair())
                SetDirty(true);
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            // On invalid input the dialog stays in edit mode, so the user can correct the field
            // that received focus.
            if (CheckDataInput())
            {
                // The list refreshes through the Monitor insert and update events, not here. A
                // save that failed and showed its error stays in edit mode, unsaved.
                if (!InsertOrUpdateChair()) return;
                EnableControls(false);
                SetDirty(true);
            }
            else
            {
                EnableControls(true);
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves edit mode and shows the selected chair again, dropping the typed text.
            EnableControls(false);
            // The selected row's Tag still holds the chair from the last reload, so the fields
            // return to the stored values.
            LoadChairInfor();
        }

        private void FauteuilParamManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            // bt_Close is also the form's CancelButton, so pressing Escape runs this handler as
            // well.
            this.Close();
        }

        #region Windows Form Designer Generated Code

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not when disposing is
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the list is single-select with FullRowSelect and ascending sort. The
        /// code box takes at most 4 characters, the name 20 and the description 100. Each button's
        /// Click and the list's SelectedIndexChanged are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lv_Chair = new ListViewSorter.ExListViewSorter();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.txt_Description = new TextBox();
            this.label4 = new Label();
            this.txt_ChairName = new TextBox();
            this.label3 = new Label();
            this.txt_ChairIDCode = new TextBox();
            this.label2 = new Label();
            this.bt_Add = new Button();
            this.bt_Modify = new Button();
            this.bt_Delete = new Button();
            this.bt_Save = new Button();
            this.bt_Cancel = new Button();
            this.bt_Close = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_Chair
            // 
            this.lv_Chair.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_Chair.FullRowSelect = true;
            this.lv_Chair.HideSelection = false;
            this.lv_Chair.Location = new System.Drawing.Point(12, 25);
            this.lv_Chair.MultiSelect = false;
            this.lv_Chair.Name = "lv_Chair";
            this.lv_Chair.Size = new System.Drawing.Size(237, 357);
            this.lv_Chair.Sorting = SortOrder.Ascending;
            this.lv_Chair.TabIndex = 0;
            this.lv_Chair.UseCompatibleStateImageBehavior = false;
            this.lv_Chair.View = View.Details;
            this.lv_Chair.SelectedIndexChanged += new EventHandler(this.lv_Chair_SelectedIndexChanged);
            // 
            // columnHeader1
            //
            this.columnHeader1.Text = "Mã";
            this.columnHeader1.Width = 62;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tên ghế khám";
            this.columnHeader2.Width = 151;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Danh sách ghế khám";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_Description);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_ChairName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_ChairIDCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(255, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(325, 328);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Thông tin ghế khám";
            // 
            // txt_Description
            // 
            this.txt_Description.Location = new System.Drawing.Point(84, 82);
            this.txt_Description.MaxLength = 100;
            this.txt_Description.Multiline = true;
            this.txt_Description.Name = "txt_Description";
            this.txt_Description.Size = new System.Drawing.Size(235, 106);
            this.txt_Description.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Mô tả";
            // 
            // txt_ChairName
            // 
            this.txt_ChairName.Location = new System.Drawing.Point(84, 56);
            this.txt_ChairName.MaxLength = 20;
            this.txt_ChairName.Name = "txt_ChairName";
            this.txt_ChairName.Size = new System.Drawing.Size(235, 20);
            this.txt_ChairName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Tên ghế";
            // 
            // txt_ChairIDCode
            // 
            this.txt_ChairIDCode.Location = new System.Drawing.Point(84, 30);
            this.txt_ChairIDCode.MaxLength = 4;
            this.txt_ChairIDCode.Name = "txt_ChairIDCode";
            this.txt_ChairIDCode.Size = new System.Drawing.Size(67, 20);
            this.txt_ChairIDCode.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Mã ghế khám";
            // 
            // bt_Add
            // 
            this.bt_Add.Image = global::ParamManager.Properties.Resources.Add_16x16;
            this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Add.Location = new System.Drawing.Point(12, 388);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(75, 23);
            this.bt_Add.TabIndex = 1;
            this.bt_Add.Text = "Thêm mới";
            this.bt_Add.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new EventHandler(this.bt_Add_Click);
            // 
            // bt_Modify
            // 
            this.bt_Modify.Image = global::ParamManager.Properties.Resources.Pen_16x16;
            this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Modify.Location = new System.Drawing.Point(93, 388);
            this.bt_Modify.Name = "bt_Modify";
            this.bt_Modify.Size = new System.Drawing.Size(75, 23);
            this.bt_Modify.TabIndex = 2;
            this.bt_Modify.Text = "Sửa";
            this.bt_Modify.UseVisualStyleBackColor = true;
            this.bt_Modify.Click += new EventHandler(this.bt_Modify_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Image = global::ParamManager.Properties.Resources.Delete_16x16;
            this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Delete.Location = new System.Drawing.Point(174, 388);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(75, 23);
            this.bt_Delete.TabIndex = 3;
            this.bt_Delete.Text = "Xóa";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new EventHandler(this.bt_Delete_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Image = global::ParamManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save.Location = new System.Drawing.Point(359, 359);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(75, 23);
            this.bt_Save.TabIndex = 5;
            this.bt_Save.Text = "Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new EventHandler(this.bt_Save_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Image = global::ParamManager.Properties.Resources.Cancel_16x16;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(440, 359);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 6;
            this.bt_Cancel.Text = "Hủy bỏ";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Close
            // 
            this.bt_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Close.Image = global::ParamManager.Properties.Resources.Close_16x16;
            this.bt_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Close.Location = new System.Drawing.Point(505, 388);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 23);
            this.bt_Close.TabIndex = 7;
            this.bt_Close.Text = "Đóng";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new EventHandler(this.bt_Close_Click);
            // 
            // FauteuilParamManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bt_Close;
            this.ClientSize = new System.Drawing.Size(592, 423);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.bt_Modify);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.bt_Add);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lv_Chair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FauteuilParamManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tham số ghế khám";
            this.FormClosing += new FormClosingEventHandler(this.FauteuilParamManagerForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
