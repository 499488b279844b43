/*
 * Edits two parameter lists through the IParamServices obtained from AbstractServiceFactory: other
 * receipts on the first tab and other expenses on the second. Both tabs follow the same pattern
 * with their own controls, fields and methods. Each tab keeps a cached list fetched from the
 * service, and the parameterless Load method must run before the Load(int id) overload, which
 * rebuilds the list view from that cache and selects a row; a selected row fills the ID, name and
 * description fields. Add, Modify, Save and Cancel move a tab in and out of an edit mode that
 * locks its list and sets a flag. Inserts, updates and deletes reported by Monitor reload that tab
 * unless its flag is set, and a successful save or delete marks the form dirty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BaseImplementModule.Commons;
using BaseImplementModule.Commons.Forms;
using ISevicesLib;
using Entities;
using SupportLibrary.Forms;
using ISevicesLib.Factories;
using ParamManager.Commons;

namespace ParamManager.Functions.Forms
{
    /// <summary>
    /// Both tabs share one field layout from the designer: the ID box is read-only, the name allows
    /// 50 characters and the description 200. Each list view shows Id and name in two columns with
    /// single selection.
    /// </summary>
    public class ReceiveOtherExpenseOtherForm : BaseDialog
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Button bt_Close;
        private System.Windows.Forms.Button bt_Delete;
        private System.Windows.Forms.Button bt_Modify;
        private System.Windows.Forms.Button bt_Add;
        /// <summary>
        /// Each row's Tag holds the ExpenseOtherEntity it shows, and the info, save and delete
        /// methods read the entity from there rather than from the row text.
        /// </summary>
        private ListViewSorter.ExListViewSorter lv_ExpenseOther;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bntSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNameSearch;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btCloseReceive;
        private System.Windows.Forms.Button bt_CancelReceive;
        private System.Windows.Forms.Button bt_SaveReceive;
        private System.Windows.Forms.Button bt_DeleteReceive;
        private System.Windows.Forms.Button bt_ModifyReceive;
        private System.Windows.Forms.Button bt_AddReceive;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDescReceive;
        private System.Windows.Forms.TextBox txtNameReceive;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtIdReceive;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bntSearchReceive;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtNameSearchReceive;
        /// <summary>
        /// Receipt list view; as on the expense tab, each row's Tag holds its ReceiveOtherEntity.
        /// </summary>
        private ListViewSorter.ExListViewSorter lv_ReceiveOther;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader3;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds every expense entry from the service. It is replaced by LoadExpenseOther() and
        /// read by LoadExpenseOther(int) and the delete handler. Search results are shown without
        /// touching it, so the view can hold fewer rows than this list.
        /// </summary>
        private IList<ExpenseOtherEntity> _list_expenseOther = new List<ExpenseOtherEntity>();
        /// <summary>
        /// Receipt counterpart of the expense cache, kept by LoadreceiveOther() and read by
        /// LoadreceiveOther(int) and the receipt delete handler.
        /// </summary>
        private IList<ReceiveOtherEntity> _list_receiveOther = new List<ReceiveOtherEntity>();
        // True while an entry of that tab is added or modified; its monitor handlers then leave
        // its list as it is.
        private bool editingExpense = false, editingReceive = false;

        /// <summary>
        /// Builds the controls and then sets FunctionID from the receipt/expense constant. Data
        /// loading and Monitor subscriptions are done in the LoadData and connectHandler overrides,
        /// not here.
        /// </summary>
        public ReceiveOtherExpenseOtherForm()
            : base()
        {
            
            InitializeComponent();
            this.FunctionID = Constants.RECEIVEOTHER_EXPENSEOTHER_ID;
        }

        /// <summary>
        /// Xử lý giải phóng các tài nguyên đã sử dụng
        /// </summary>
        /// <param name="disposing">true else false</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and only when disposing is true; the
            // base dialog then runs its own Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.btCloseReceive = new System.Windows.Forms.Button();
            this.bt_CancelReceive = new System.Windows.Forms.Button();
            this.bt_SaveReceive = new System.Windows.Forms.Button();
            this.bt_DeleteReceive = new System.Windows.Forms.Button();
            this.bt_ModifyReceive = new System.Windows.Forms.Button();
            this.bt_AddReceive = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDescReceive = new System.Windows.Forms.TextBox();
            this.txtNameReceive = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIdReceive = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bntSearchReceive = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtNameSearchReceive = new System.Windows.Forms.TextBox();
            this.lv_ReceiveOther = new ListViewSorter.ExListViewSorter();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Close = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.bt_Modify = new System.Windows.Forms.Button();
            this.bt_Add = new System.Windows.Forms.Button();
            this.lv_ExpenseOther = new ListViewSorter.ExListViewSorter();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bntSearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNameSearch = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(579, 461);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.btCloseReceive);
            this.tabPage1.Controls.Add(this.bt_CancelReceive);
            this.tabPage1.Controls.Add(this.bt_SaveReceive);
            this.tabPage1.Controls.Add(this.bt_DeleteReceive);
            this.tabPage1.Controls.Add(this.bt_ModifyReceive);
            this.tabPage1.Controls.Add(this.bt_AddReceive);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtDescReceive);
            this.tabPage1.Controls.Add(this.txtNameReceive);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.txtIdReceive);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.lv_ReceiveOther);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(571, 435);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Khoản thu";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(259, 103);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 13);
            this.label6.TabIndex = 27;
            this.label6.Text = "Mã";
            // 
            // btCloseReceive
            // 
            this.btCloseReceive.Image = global::ParamManager.Properties.Resources.Close_16x16;
            this.btCloseReceive.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btCloseReceive.Location = new System.Drawing.Point(486, 395);
            this.btCloseReceive.Name = "btCloseReceive";
            this.btCloseReceive.Size = new System.Drawing.Size(75, 23);
            this.btCloseReceive.TabIndex = 25;
            this.btCloseReceive.Text = " &Đóng";
            this.btCloseReceive.UseVisualStyleBackColor = true;
            this.btCloseReceive.Click += new System.EventHandler(this.btCloseReceive_Click);
            // 
            // bt_CancelReceive
            // 
            this.bt_CancelReceive.Image = global::ParamManager.Properties.Resources.cancel1;
            this.bt_CancelReceive.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_CancelReceive.Location = new System.Drawing.Point(426, 361);
            this.bt_CancelReceive.Name = "bt_CancelReceive";
            this.bt_CancelReceive.Size = new System.Drawing.Size(75, 23);
            this.bt_CancelReceive.TabIndex = 24;
            this.bt_CancelReceive.Text = " &Huỷ";
            this.bt_CancelReceive.UseVisualStyleBackColor = true;
            this.bt_CancelReceive.Click += new System.EventHandler(this.bt_CancelReceive_Click);
            // 
            // bt_SaveReceive
            // 
            this.bt_SaveReceive.Image = global::ParamManager.Properties.Resources.save;
            this.bt_SaveReceive.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_SaveReceive.Location = new System.Drawing.Point(345, 361);
            this.bt_SaveReceive.Name = "bt_SaveReceive";
            this.bt_SaveReceive.Size = new System.Drawing.Size(75, 23);
            this.bt_SaveReceive.TabIndex = 23;
            this.bt_SaveReceive.Text = " &Lưu";
            this.bt_SaveReceive.UseVisualStyleBackColor = true;
            this.bt_SaveReceive.Click += new System.EventHandler(this.bt_SaveReceive_Click);
            // 
            // bt_DeleteReceive
            // 
            this.bt_DeleteReceive.Image = global::ParamManager.Properties.Resources.delete1;
            this.bt_DeleteReceive.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_DeleteReceive.Location = new System.Drawing.Point(174, 395);
            this.bt_DeleteReceive.Name = "bt_DeleteReceive";
            this.bt_DeleteReceive.Size = new System.Drawing.Size(68, 23);
            this.bt_DeleteReceive.TabIndex = 20;
            this.bt_DeleteReceive.Text = " &Xoá";
            this.bt_DeleteReceive.UseVisualStyleBackColor = true;
            this.bt_DeleteReceive.Click += new System.EventHandler(this.bt_DeleteReceive_Click);
            // 
            // bt_ModifyReceive
            // 
            this.bt_ModifyReceive.Image = global::ParamManager.Properties.Resources.Pen_16x16;
            this.bt_ModifyReceive.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_ModifyReceive.Location = new System.Drawing.Point(88, 395);
            this.bt_ModifyReceive.Name = "bt_ModifyReceive";
            this.bt_ModifyReceive.Size = new System.Drawing.Size(77, 23);
            this.bt_ModifyReceive.TabIndex = 19;
            this.bt_ModifyReceive.Text = "&Sửa";
            this.bt_ModifyReceive.UseVisualStyleBackColor = true;
            this.bt_ModifyReceive.Click += new System.EventHandler(this.bt_ModifyReceive_Click);
            // 
            // bt_AddReceive
            // 
            this.bt_AddReceive.Image = global::ParamManager.Properties.Resources.Add_16x16;
            this.bt_AddReceive.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_AddReceive.Location = new System.Drawing.Point(8, 395);
            this.bt_AddReceive.Name = "bt_AddReceive";
            this.bt_AddReceive.Size = new System.Drawing.Size(69, 23);
            this.bt_AddReceive.TabIndex = 18;
            this.bt_AddReceive.Text = " &Thêm";
            this.bt_AddReceive.UseVisualStyleBackColor = true;
            this.bt_AddReceive.Click += new System.EventHandler(this.bt_AddReceive_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(259, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "Tên khoản thu";
            // 
            // txtDescReceive
            // 
            this.txtDescReceive.Location = new System.Drawing.Point(345, 172);
            this.txtDescReceive.MaxLength = 200;
            this.txtDescReceive.Multiline = true;
            this.txtDescReceive.Name = "txtDescReceive";
            this.txtDescReceive.Size = new System.Drawing.Size(218, 183);
            this.txtDescReceive.TabIndex = 22;
            // 
            // txtNameReceive
            // 
            this.txtNameReceive.Location = new System.Drawing.Point(345, 134);
            this.txtNameReceive.MaxLength = 50;
            this.txtNameReceive.Name = "txtNameReceive";
            this.txtNameReceive.Size = new System.Drawing.Size(218, 20);
            this.txtNameReceive.TabIndex = 21;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 77);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(157, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Danh sách các khoản thu khác";
            // 
            // txtIdReceive
            // 
            this.txtIdReceive.Location = new System.Drawing.Point(345, 100);
            this.txtIdReceive.MaxLength = 4;
            this.txtIdReceive.Name = "txtIdReceive";
            this.txtIdReceive.ReadOnly = true;
            this.txtIdReceive.Size = new System.Drawing.Size(75, 20);
            this.txtIdReceive.TabIndex = 26;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(259, 172);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 29;
            this.label9.Text = "Mô tả";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bntSearchReceive);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtNameSearchReceive);
            this.groupBox2.Location = new System.Drawing.Point(8, 17);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(555, 47);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tìm kiếm";
            // 
            // bntSearchReceive
            // 
            this.bntSearchReceive.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
            this.bntSearchReceive.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bntSearchReceive.Location = new System.Drawing.Point(252, 21);
            this.bntSearchReceive.Name = "bntSearchReceive";
            this.bntSearchReceive.Size = new System.Drawing.Size(75, 23);
            this.bntSearchReceive.TabIndex = 1;
            this.bntSearchReceive.Text = "   &Tìm kiếm";
            this.bntSearchReceive.UseVisualStyleBackColor = true;
            this.bntSearchReceive.Click += new System.EventHandler(this.bntSearchReceive_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(2, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Tên khoản thu";
            // 
            // txtNameSearchReceive
            // 
            this.txtNameSearchReceive.Location = new System.Drawing.Point(80, 21);
            this.txtNameSearchReceive.MaxLength = 50;
            this.txtNameSearchReceive.Name = "txtNameSearchReceive";
            this.txtNameSearchReceive.Size = new System.Drawing.Size(154, 20);
            this.txtNameSearchReceive.TabIndex = 0;
            this.txtNameSearchReceive.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNameSearchReceive_KeyDown);
            // 
            // lv_ReceiveOther
            // 
            this.lv_ReceiveOther.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader3});
            this.lv_ReceiveOther.FullRowSelect = true;
            this.lv_ReceiveOther.GridLines = true;
            this.lv_ReceiveOther.Location = new System.Drawing.Point(8, 97);
            this.lv_ReceiveOther.MultiSelect = false;
            this.lv_ReceiveOther.Name = "lv_ReceiveOther";
            this.lv_ReceiveOther.ShowItemToolTips = true;
            this.lv_ReceiveOther.Size = new System.Drawing.Size(234, 287);
            this.lv_ReceiveOther.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_ReceiveOther.TabIndex = 17;
            this.lv_ReceiveOther.UseCompatibleStateImageBehavior = false;
            this.lv_ReceiveOther.View = System.Windows.Forms.View.Details;
            this.lv_ReceiveOther.SelectedIndexChanged += new System.EventHandler(this.lv_ReceiveOther_SelectedIndexChanged);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Mã";
            this.columnHeader4.Width = 65;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Tên khoản thu khác";
            this.columnHeader3.Width = 135;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.bt_Cancel);
            this.tabPage2.Controls.Add(this.bt_Save);
            this.tabPage2.Controls.Add(this.bt_Close);
            this.tabPage2.Controls.Add(this.bt_Delete);
            this.tabPage2.Controls.Add(this.bt_Modify);
            this.tabPage2.Controls.Add(this.bt_Add);
            this.tabPage2.Controls.Add(this.lv_ExpenseOther);
            this.tabPage2.Controls.Add(this.txtID);
            this.tabPage2.Controls.Add(this.txtDescription);
            this.tabPage2.Controls.Add(this.txtName);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(571, 435);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Khoản chi";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Image = global::ParamManager.Properties.Resources.cancel1;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(426, 361);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 24;
            this.bt_Cancel.Text = " &Huỷ";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Image = global::ParamManager.Properties.Resources.save;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Save.Location = new System.Drawing.Point(345, 361);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(75, 23);
            this.bt_Save.TabIndex = 23;
            this.bt_Save.Text = " &Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Close
            // 
            this.bt_Close.Image = global::ParamManager.Properties.Resources.Close_16x16;
            this.bt_Close.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Close.Location = new System.Drawing.Point(486, 395);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 23);
            this.bt_Close.TabIndex = 25;
            this.bt_Close.Text = " &Đóng";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Image = global::ParamManager.Properties.Resources.delete1;
            this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Delete.Location = new System.Drawing.Point(174, 395);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(68, 23);
            this.bt_Delete.TabIndex = 20;
            this.bt_Delete.Text = " &Xoá";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // bt_Modify
            // 
            this.bt_Modify.Image = global::ParamManager.Properties.Resources.Pen_16x16;
            this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Modify.Location = new System.Drawing.Point(88, 395);
            this.bt_Modify.Name = "bt_Modify";
            this.bt_Modify.Size = new System.Drawing.Size(77, 23);
            this.bt_Modify.TabIndex = 19;
            this.bt_Modify.Text = "&Sửa";
            this.bt_Modify.UseVisualStyleBackColor = true;
            this.bt_Modify.Click += new System.EventHandler(this.bt_Modify_Click);
            // 
            // bt_Add
            // 
            this.bt_Add.Image = global::ParamManager.Properties.Resources.Add_16x16;
            this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Add.Location = new System.Drawing.Point(8, 395);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(69, 23);
            this.bt_Add.TabIndex = 18;
            this.bt_Add.Text = " &Thêm";
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // lv_ExpenseOther
            // 
            this.lv_ExpenseOther.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_ExpenseOther.FullRowSelect = true;
            this.lv_ExpenseOther.GridLines = true;
            this.lv_ExpenseOther.Location = new System.Drawing.Point(8, 97);
            this.lv_ExpenseOther.MultiSelect = false;
            this.lv_ExpenseOther.Name = "lv_ExpenseOther";
            this.lv_ExpenseOther.ShowItemToolTips = true;
            this.lv_ExpenseOther.Size = new System.Drawing.Size(234, 287);
            this.lv_ExpenseOther.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_ExpenseOther.TabIndex = 17;
            this.lv_ExpenseOther.UseCompatibleStateImageBehavior = false;
            this.lv_ExpenseOther.View = System.Windows.Forms.View.Details;
            this.lv_ExpenseOther.SelectedIndexChanged += new System.EventHandler(this.lv_ExpenseOther_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mã";
            this.columnHeader1.Width = 65;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tên khoản chi khác";
            this.columnHeader2.Width = 135;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(345, 100);
            this.txtID.MaxLength = 4;
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(75, 20);
            this.txtID.TabIndex = 26;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(345, 172);
            this.txtDescription.MaxLength = 200;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(218, 183);
            this.txtDescription.TabIndex = 22;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(345, 134);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(218, 20);
            this.txtName.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(157, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Danh sách các khoản chi khác";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(259, 172);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Mô tả";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(259, 134);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "Tên khoản chi";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(259, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Mã";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bntSearch);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtNameSearch);
            this.groupBox1.Location = new System.Drawing.Point(8, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(555, 47);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tìm kiếm";
            // 
            // bntSearch
            // 
            this.bntSearch.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
            this.bntSearch.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bntSearch.Location = new System.Drawing.Point(252, 21);
            this.bntSearch.Name = "bntSearch";
            this.bntSearch.Size = new System.Drawing.Size(75, 23);
            this.bntSearch.TabIndex = 1;
            this.bntSearch.Text = "   &Tìm kiếm";
            this.bntSearch.UseVisualStyleBackColor = true;
            this.bntSearch.Click += new System.EventHandler(this.bntSearch_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Tên khoản chi";
            // 
            // txtNameSearch
            // 
            this.txtNameSearch.Location = new System.Drawing.Point(80, 21);
            this.txtNameSearch.MaxLength = 50;
            this.txtNameSearch.Name = "txtNameSearch";
            this.txtNameSearch.Size = new System.Drawing.Size(154, 20);
            this.txtNameSearch.TabIndex = 0;
            this.txtNameSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNameSearch_KeyDown);
            // 
            // ReceiveOtherExpenseOtherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 474);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReceiveOtherExpenseOtherForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Khoản thu, Khoản chi";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Đóng Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Close_Click(object sender, EventArgs e)
        {
            // Closes the whole dialog, not just the expense tab; the receipt tab's close button
            // does the same.
            this.Close();
        }

        private void btCloseReceive_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Load Expense, Receive
        /// </summary>
        public override void LoadData()
        {
            // Each tab is loaded in its own try block, so an error while loading expenses is shown
            // and the receipt tab still loads.
            try
            {
                // The order matters: the cache must be fetched before the view is built from it,
                // and the view must exist before the fields are filled from its selected or first
                // row. Id 0 selects the first row unless an entry has Id 0.
                this.LoadExpenseOther();
                this.LoadExpenseOther(0);
                this.LoadExpenseOtherInfor();
                // Leaving edit mode enables Add, Modify and Delete and hides Save and Cancel. The
                // read-only branch below then disables the buttons again, so it must come after
                // this call.
                this.EnableControlsExpense(false);
                if (IsReadOnly)
                {
                    this.bt_Add.Enabled = false;
                    this.bt_Delete.Enabled = false;
                    this.bt_Modify.Enabled = false;
                    this.bt_Cancel.Enabled = false;
                    this.bt_Save.Enabled = false;
                }
            }
            catch (AppcationExceptions.CommonException ce)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ce), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                // Same sequence for the receipt tab; EnableControls is the receipt version of
                // EnableControlsExpense.
                this.LoadreceiveOther();
                this.LoadreceiveOther(0);
                this.LoadreceiveOtherInfor();
                this.EnableControls(false);
                if (IsReadOnly)
                {
                    this.bt_AddReceive.Enabled = false;
                    this.bt_DeleteReceive.Enabled = false;
                    this.bt_ModifyReceive.Enabled = false;
                    this.bt_CancelReceive.Enabled = false;
                    this.bt_SaveReceive.Enabled = false;
                }
            }
            catch (AppcationExceptions.CommonException ce)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ce), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void connectHandler()
        {
            // Column 0 holds the Id as text and is given the sorter's Numberic header style.
            this.lv_ExpenseOther.setColumnStyle(0, ListViewSorter.HeaderStyles.Numberic);

            // Each expense insert, update or delete reported by Monitor refreshes this tab through
            // the handlers below. Those handlers return at once while editingExpense is set.
            Monitor.OnInsertExpenseOther += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnInsertExpenseOther);
            Monitor.OnUpdateExpenseOther += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdateExpenseOther);
            Monitor.OnDeleteExpenseOther += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeleteExpenseOther);

            this.lv_ReceiveOther.setColumnStyle(0, ListViewSorter.HeaderStyles.Numberic);

            // The receipt handlers check editingReceive instead, so editing on one tab does not
            // block refreshes of the other.
            Monitor.OnInsertReceiveOther += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnInsertReceiveOther);
            Monitor.OnUpdateReceiveOther += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdateReceiveOther);
            Monitor.OnDeleteReceiveOther += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeleteReceiveOther);
        }

        /// <summary>
        /// Xử lý sự kiện khi Entity được thêm mới
        /// </summary>
        /// <param name="e">Sự kiện thay đổi dữ liệu của Entity</param>
        private void Monitor_OnInsertExpenseOther(Monitors.Events.DataChangedEvent e)
        {
            // While an entry is added or modified the list is locked and left as it is, since
            // selecting another row would make Save update that row.
            if (this.editingExpense) return;
            // Reloads the cache first and then rebuilds the view with the inserted entry selected.
            // If its Id is not in the reloaded list, LoadExpenseOther(int) falls back to the first
            // row.
            this.LoadExpenseOther();
            ExpenseOtherEntity insertedExpense = e.Entity as ExpenseOtherEntity;
            this.LoadExpenseOther(insertedExpense.Id);
        }

        /// <summary>
        /// An update reloads the cached list from the service before rebuilding the view, so edits
        /// made elsewhere (another screen, a search result) show.
        /// </summary>
        private void Monitor_OnUpdateExpenseOther(Monitors.Events.DataChangedEvent e)
        {
            // Left as it is while an entry is edited, as on insert.
            if (this.editingExpense) return;
            // Same two steps as on insert: the updated Id is reselected, or the first row when it
            // is not found.
            this.LoadExpenseOther();
            ExpenseOtherEntity updatedExpense = e.Entity as ExpenseOtherEntity;
            this.LoadExpenseOther(updatedExpense.Id);
        }

        private void Monitor_OnDeleteExpenseOther(Monitors.Events.DataChangedEvent e)
        {
            // Left as it is while an entry is edited, as on insert.
            if (this.editingExpense) return;
            try
            {
                this.LoadExpenseOther();
                ExpenseOtherEntity deletedExpense = e.Entity as ExpenseOtherEntity;
                // Choose what to select after a delete: the surviving entry with the largest Id
                // still below the deleted Id. Start from the first entry of the reloaded list; if
                // the list is now empty, indexing [0] throws and the catch below leaves the view
                // as it is, with nothing selected, and clears the fields.
                int minSubtraction = deletedExpense.Id - _list_expenseOther[0].Id;
                // If the deleted Id was the lowest, for example 1 with Ids 3 and 7 left, the
                // starting difference is negative and the loop breaks at once. The first entry, 3,
                // then stays chosen.
                int idSelected = _list_expenseOther[0].Id;

                for (int i = 0; i < this._list_expenseOther.Count; i++)
                {
                    // The loop stops at the first Id not below the deleted one, so it only looks
                    // at the leading run of lower Ids in list order. Example with Ids 1, 3, 7 and
                    // deleted Id 5: the start is 1 with difference 4, Id 3 gives 2 and wins, and
                    // Id 7 ends the loop, so 3 is selected.
                    if (this._list_expenseOther[i].Id < deletedExpense.Id)
                    {
                        if (deletedExpense.Id - this._list_expenseOther[i].Id < minSubtraction)
                        {
                            minSubtraction = deletedExpense.Id - this._list_expenseOther[i].Id;
                            idSelected = this._list_expenseOther[i].Id;
                        }
                    }
                    else
                        break;
                }
                this.LoadExpenseOther(idSelected);
            }
            catch
            {
                // LoadExpenseOther() clears the view before anything else. After an exception that
                // comes before the view is rebuilt, the view is empty and this call clears the
                // fields.
                this.LoadExpenseOtherInfor();
            }
        }

        /// <summary>
        /// Clears the view before fetching, so the list view stays empty until
        /// LoadExpenseOther(int) runs. If the service call throws, the exception reaches the caller
        /// with the view already cleared and the cache unchanged.
        /// </summary>
        public void LoadExpenseOther()
        {
            lv_ExpenseOther.Items.Clear();
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices iParam = serviceFactory.CreateParamServices();

            this._list_expenseOther = iParam.SelectAllExpenseOtherEntity();
        }

        /// <summary>
        /// Rebuilds the view from the cache, not from the service, and marks the row whose Id
        /// equals id as selected.
        /// </summary>
        public void LoadExpenseOther(int id)
        {
            ExpenseOtherEntity expenseOtherTemp = null;
            ListViewItem lvItemTemp = null;
            lv_ExpenseOther.Items.Clear();

            if (this._list_expenseOther.Count > 0)
            {
                for (int i = 0; i < this._list_expenseOther.Count; i++)
                {
                    expenseOtherTemp = this._list_expenseOther[i];
                    lvItemTemp = new ListViewItem(new string[] 
                        { expenseOtherTemp.Id.ToString(),
                         expenseOtherTemp.ExpenseOtherName});
                    lvItemTemp.Tag = expenseOtherTemp;
                    if (id == expenseOtherTemp.Id)
                    {
                        lvItemTemp.Selected = true;
                    }

                    lv_ExpenseOther.Items.Add(lvItemTemp);
                }
            }

            // When no row matched, the first row is selected. On an empty view the index throws
            // and the empty catch swallows it, leaving nothing selected.
            if (lv_ExpenseOther.SelectedItems.Count <= 0)
            {
                try
                {
                    lv_ExpenseOther.Items[0].Selected = true;
                }
                catch
                {
                }
            }
            // ReSort runs once after all rows are added, so the order on screen follows the list's
            // sorter rather than the cache order.
            this.lv_ExpenseOther.ReSort();
        }

        public void LoadExpenseOtherInfor()
        {
            // Copies the entity of the selected row, or of the first row when nothing is selected,
            // into the three fields. With no rows the fields get empty text.
            ExpenseOtherEntity expenseOtherTemp = null;
            if (lv_ExpenseOther.Items.Count > 0)
            {
                if (lv_ExpenseOther.SelectedItems.Count > 0)
                {
                    try
                    {
                        expenseOtherTemp = lv_ExpenseOther.SelectedItems[0].Tag as ExpenseOtherEntity;
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        expenseOtherTemp = lv_ExpenseOther.Items[0].Tag as ExpenseOtherEntity;
                    }
                    catch { }
                }

                this.txtID.Text = expenseOtherTemp.Id.ToString();
                this.txtName.Text = expenseOtherTemp.ExpenseOtherName;
                this.txtDescription.Text = expenseOtherTemp.Description;
            }
            else
            {
                this.txtID.Text = "";
                this.txtName.Text = "";
                this.txtDescription.Text = "";
            }
        }

        public void EnableControlsExpense(bool enable)
        {
            // The three expense monitor handlers check the flag set here, so edit mode and the
            // lock on refreshes always change together.
            this.editingExpense = enable;
            bt_Add.Enabled = !enable;
            bt_Modify.Enabled = !enable;
            bt_Delete.Enabled = !enable;

            bt_Cancel.Enabled = enable;
            bt_Cancel.Visible = enable;
            bt_Save.Enabled = enable;
            bt_Save.Visible = enable;

            // Disabling the list keeps the selection fixed while editing.
            // InsertOrUpdateExpenseOther treats a selected row as an update and no selection as an
            // insert.
            this.lv_ExpenseOther.Enabled = !enable;
            this.lv_ExpenseOther.Focus();
            this.lv_ExpenseOther.TabIndex = 0;
            // Only name and description become editable; txtID stays read-only from the designer
            // in both modes.
            this.txtDescription.Enabled = enable;
            this.txtName.Enabled = enable;
        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            this.EnableControlsExpense(true);
            try
            {
                // Clearing the selection is what makes Save insert rather than update. With no
                // selected row the index throws and the empty catch ignores it.
                this.lv_ExpenseOther.SelectedItems[0].Selected = false;
            }
            catch { }

            // The fields are set after the deselect, since a selection change runs
            // LoadExpenseOtherInfor and would show the first row's values. The Id shown here is
            // only a preview: the insert calls CreateNewID again at save time.
            int id = this.CreateNewID();
            this.txtID.Text = id.ToString();
            this.txtName.Text = "";
            this.txtDescription.Text = "";
            this.txtName.Focus();
        }
        
        public int CreateNewID()
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices iParam = serviceFactory.CreateParamServices();

            // Reads the full list from the service, not the cache or the view, so a search filter
            // has no effect on the new Id.
            IList<ExpenseOtherEntity> list = iParam.SelectAllExpenseOtherEntity();
            int newId = 0;

            try
            {
                // Takes the largest Id, starting from 0, and adds 1: Ids 2, 5, 3 give 6, and an
                // empty list gives 1. If the loop throws, for example when list is null, the
                // exception text is shown and newId is returned without the added 1, which is 0
                // for a null list.
                for (int i = 0; i < list.Count; i++)
                {
                    if(newId <= list[i].Id)
                        newId = list[i].Id;
                }
                newId +=1;
            }
            catch(Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }

            return newId;
        }

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                // Modify needs a selected row, since Save updates the entity in that row's Tag.
                if (this.lv_ExpenseOther.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một khoản chi cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                this.EnableControlsExpense(true);
                // txtID is disabled here and enabled again only by Cancel; it is read-only in
                // either state.
                this.txtID.Enabled = false;
                this.txtName.Focus();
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
                this.EnableControlsExpense(false);
                this.txtID.Enabled = true;
                // The list, left as it was while editing, is fetched again and the chosen entry
                // shown as stored (also after a failed save, which had already written the cached
                // entry); after Add, which cleared the selection, the first one.
                int id = this.lv_ExpenseOther.SelectedItems.Count > 0 ? (this.lv_ExpenseOther.SelectedItems[0].Tag as ExpenseOtherEntity).Id : 0;
                this.LoadExpenseOther();
                this.LoadExpenseOther(id);
                this.LoadExpenseOtherInfor();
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
                // Leaving edit mode first clears editingExpense, so a delete event from Monitor is
                // not skipped.
                this.EnableControlsExpense(false);
                // The form is marked dirty only when the entry was deleted.
                if (this.DeleteExpense())
                    this.SetDirty(true);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        public bool DeleteExpense()
        {
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices iParam = serviceFactory.CreateParamServices();
                
                
                // Returns false without deleting when nothing is selected, when the user answers
                // No, or when the service throws; in the last case the error is shown.
                if (this.lv_ExpenseOther.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một tham số khoản chi cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    if (DialogResult.Yes == ExMessageBox.Show("Bạn có chắc chắn muốn xoá hay không?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // The entity sent to the service is the one held in the row's Tag. This
                        // method does not rebuild the view itself; the row stays until a reload
                        // such as the Monitor delete handler.
                        ExpenseOtherEntity expenseOtherTemp = this.lv_ExpenseOther.SelectedItems[0].Tag as ExpenseOtherEntity;
                        iParam.DeleteExpenseOther(expenseOtherTemp);
                        return true;
                    }
                }
            }
            catch (AppcationExceptions.CommonException ce)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ce), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Edit mode is left before validation and the write, so the monitor handlers are
                // not skipped if Monitor raises an insert or update during the write. Each failure
                // path below turns edit mode back on.
                this.EnableControlsExpense(false);
               if (this.CheckDataInputExpense())
                {
                    // An entry that was not saved keeps the tab in edit mode.
                    if (!this.InsertOrUpdateExpenseOther())
                    {
                        this.EnableControlsExpense(true);
                        return;
                    }
                    this.SetDirty(true);
                }
                else
                {
                    // CheckDataInputExpense has already restored edit mode on invalid input; this
                    // call repeats it.
                    this.EnableControlsExpense(true);
                }
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }
        public bool CheckDataInputExpense()
        {
            bool isValid = false;
            try
            {
                // The ID text is compared with the empty string without trimming, while the name
                // is trimmed, so a name of only spaces is rejected. The description is not
                // checked.
                if (this.txtID.Text == "")
                {
                    ExMessageBox.Show("Bạn phải nhập mã khoản chi khác!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.EnableControlsExpense(true);
                    this.txtID.Focus();
                }
                else
                {
                    if (this.txtName.Text.Trim() == "")
                    {
                        ExMessageBox.Show("Tên khoản chi khác không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.EnableControlsExpense(true);
                        this.txtName.Focus();
                    }
                    else
                        isValid = true;
                }
            }
            catch (Exception ex)
            {
                // An exception here leaves isValid false, so Save treats it as invalid input
                // without a message.
                ex.ToString();
            }

            return isValid;
        }
        public bool InsertOrUpdateExpenseOther()
        {
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices iParam = serviceFactory.CreateParamServices();
                

                ExpenseOtherEntity expenseOtherTemp = new ExpenseOtherEntity();


                // A selected row means update and no selection means insert; Add clears the
                // selection to reach the insert branch.
                if (this.lv_ExpenseOther.SelectedItems.Count > 0)
                {
                    // After LoadExpenseOther(int) the Tag is the cached entity itself. These
                    // assignments therefore change the cache before the service call, even if the
                    // update then fails.
                    expenseOtherTemp = this.lv_ExpenseOther.SelectedItems[0].Tag as ExpenseOtherEntity;
                    // Convert.ToInt32 throws on non-numeric text; the general catch below then
                    // shows the error and returns false, and Save keeps edit mode.
                    expenseOtherTemp.Id = Convert.ToInt32(this.txtID.Text.Trim());
                    expenseOtherTemp.ExpenseOtherName = this.txtName.Text;
                    expenseOtherTemp.Description = this.txtDescription.Text;

                    iParam.UpdateExpenseOther(expenseOtherTemp);
                }
                else
                {
                    // The Id is computed again from the service at save time instead of being read
                    // from txtID. It can differ from the one Add showed if entries were inserted
                    // in between.
                    expenseOtherTemp.Id = CreateNewID();
                    expenseOtherTemp.ExpenseOtherName = this.txtName.Text;
                    expenseOtherTemp.Description = this.txtDescription.Text;

                    
                    iParam.InsertExpenseOther(expenseOtherTemp);
                }
                return true;
            }
            catch (AppcationExceptions.CommonException ce)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ce), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        private void bntSearch_Click(object sender, EventArgs e)
        {
            this.SearchingExpenseByName();
        }

        private void SearchingExpenseByName()
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices iParam = serviceFactory.CreateParamServices();

            try
            {
                IList<ExpenseOtherEntity> list_expenseOther = null;
                // A term that is empty after trimming shows all entries. Otherwise the trimmed
                // term goes to SelectExpenseOtherByName, and the service decides how names match.
                if (this.txtNameSearch.Text.Trim() != "")
                {
                    list_expenseOther = iParam.SelectExpenseOtherByName(this.txtNameSearch.Text.Trim());
                    // Results go to the view only; _list_expenseOther keeps the full list.
                    this.ViewAllExpenseOther(list_expenseOther);
                }
                else
                {
                    list_expenseOther = iParam.SelectAllExpenseOtherEntity();
                    this.ViewAllExpenseOther(list_expenseOther);
                }

            }
            catch (AppcationExceptions.CommonException ce)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ce), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ViewAllExpenseOther(IList<ExpenseOtherEntity> list)
        {
            // Unlike LoadExpenseOther(int), this builds rows from the given list, selects its
            // first row and does not call ReSort. A null list leaves the view empty.
            lv_ExpenseOther.Items.Clear();
            if (list != null)
            {
                ListViewItem lviExpenseOther = null;
                for (int i = 0; i < list.Count; i++)
                {
                    lviExpenseOther = new ListViewItem(new string[] 
                        { list[i].Id.ToString(),
                         list[i].ExpenseOtherName});
                    lviExpenseOther.Tag = list[i];
                    if (i == 0)
                        lviExpenseOther.Selected = true;
                    lv_ExpenseOther.Items.Add(lviExpenseOther);
                }
            }
        }

        private void lv_ExpenseOther_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection change refills the fields, including changes made by code when rows
            // are rebuilt or deselected.
            this.LoadExpenseOtherInfor();
        }

        private void txtNameSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Enter)
            {
                this.SearchingExpenseByName();
            }
        }

        #region Nhóm khoản thu khác
        /// <summary>
        /// Reloads the receipt cache and reselects the inserted Id, or the first row, unless a
        /// receipt is being edited.
        /// </summary>
        private void Monitor_OnInsertReceiveOther(Monitors.Events.DataChangedEvent e)
        {
            // Left as it is while an entry is edited, as on the expense tab.
            if (this.editingReceive) return;
            this.LoadreceiveOther();
            ReceiveOtherEntity insertedReceive = e.Entity as ReceiveOtherEntity;
            this.LoadreceiveOther(insertedReceive.Id);
        }

        /// <summary>
        /// An update reloads the cached list first. This is the same rule as the expense update
        /// handler.
        /// </summary>
        private void Monitor_OnUpdateReceiveOther(Monitors.Events.DataChangedEvent e)
        {
            if (this.editingReceive) return;
            this.LoadreceiveOther();
            ReceiveOtherEntity updatedReceive = e.Entity as ReceiveOtherEntity;
            this.LoadreceiveOther(updatedReceive.Id);
        }

        private void Monitor_OnDeleteReceiveOther(Monitors.Events.DataChangedEvent e)
        {
            if (this.editingReceive) return;
            try
            {
                this.LoadreceiveOther();
                ReceiveOtherEntity deletedReceive = e.Entity as ReceiveOtherEntity;
                // Same choice of row as on the expense tab. With Ids 2, 4, 9 and deleted Id 8, the
                // start is 2 with difference 6, Id 4 gives 4 and wins, and Id 9 ends the loop, so
                // 4 is selected.
                int minSubtraction = deletedReceive.Id - _list_receiveOther[0].Id;
                int idSelected = _list_receiveOther[0].Id;

                for (int i = 0; i < this._list_receiveOther.Count; i++)
                {
                    if (this._list_receiveOther[i].Id < deletedReceive.Id)
                    {
                        if (deletedReceive.Id - this._list_receiveOther[i].Id < minSubtraction)
                        {
                            minSubtraction = deletedReceive.Id - this._list_receiveOther[i].Id;
                            idSelected = this._list_receiveOther[i].Id;
                        }
                    }
                    else
                        break;
                }
                this.LoadreceiveOther(idSelected);
            }
            catch
            {
                // An empty reloaded list makes the [0] index throw. The view was already cleared
                // by LoadreceiveOther(), so the receipt fields are cleared here.
                this.LoadreceiveOtherInfor();
            }
        }

        /// <summary>
        /// Clears the receipt view and refreshes the cache; LoadreceiveOther(int) must follow to
        /// show the rows again.
        /// </summary>
        public void LoadreceiveOther()
        {
            lv_ReceiveOther.Items.Clear();

            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices iParam = serviceFactory.CreateParamServices();

            this._list_receiveOther = iParam.SelectAllReceiveOtherEntity();
        }

        /// <summary>
        /// Rebuilds receipt rows from the cache with each Tag set to its cached entity. It selects
        /// the row whose Id equals id, or else the first row, then re-sorts.
        /// </summary>
        public void LoadreceiveOther(int id)
        {
            ReceiveOtherEntity receiveOtherTemp = null;
            ListViewItem lvItemTemp = null;
            lv_ReceiveOther.Items.Clear();

            if (this._list_receiveOther.Count > 0)
            {
                for (int i = 0; i < this._list_receiveOther.Count; i++)
                {
                    receiveOtherTemp = this._list_receiveOther[i];
                    lvItemTemp = new ListViewItem(new string[] 
                        { receiveOtherTemp.Id.ToString(),
                         receiveOtherTemp.ReceiveOtherName});
                    lvItemTemp.Tag = receiveOtherTemp;
                    if (id == receiveOtherTemp.Id)
                    {
                        lvItemTemp.Selected = true;
                    }

                    lv_ReceiveOther.Items.Add(lvItemTemp);
                }
            }

            if (lv_ReceiveOther.SelectedItems.Count <= 0)
            {
                try
                {
                    lv_ReceiveOther.Items[0].Selected = true;
                }
                catch
                {
                }
            }
            this.lv_ReceiveOther.ReSort();
        }

        public void LoadreceiveOtherInfor()
        {
            // Fills the receipt fields from the selected row, or else the first row, and clears
            // them when the view is empty.
            ReceiveOtherEntity receiveOtherTemp = null;
            if (lv_ReceiveOther.Items.Count > 0)
            {
                if (lv_ReceiveOther.SelectedItems.Count > 0)
                {
                    try
                    {
                        receiveOtherTemp = lv_ReceiveOther.SelectedItems[0].Tag as ReceiveOtherEntity;
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        receiveOtherTemp = lv_ReceiveOther.Items[0].Tag as ReceiveOtherEntity;
                    }
                    catch { }
                }

                this.txtIdReceive.Text = receiveOtherTemp.Id.ToString();
                this.txtNameReceive.Text = receiveOtherTemp.ReceiveOtherName;
                this.txtDescReceive.Text = receiveOtherTemp.Description;
            }
            else
            {
                this.txtIdReceive.Text = "";
                this.txtNameReceive.Text = "";
                this.txtDescReceive.Text = "";
            }
        }

        public void EnableControls(bool enable)
        {
            // Receipt edit-mode switch. It sets editingReceive, locks lv_ReceiveOther and opens
            // only the name and description boxes, as EnableControlsExpense does for expenses.
            this.editingReceive = enable;
            bt_AddReceive.Enabled = !enable;
            bt_ModifyReceive.Enabled = !enable;
            bt_DeleteReceive.Enabled = !enable;

            bt_CancelReceive.Enabled = enable;
            bt_CancelReceive.Visible = enable;
            bt_SaveReceive.Enabled = enable;
            bt_SaveReceive.Visible = enable;

            this.lv_ReceiveOther.Enabled = !enable;
            this.lv_ReceiveOther.Focus();
            this.lv_ReceiveOther.TabIndex = 0;
            this.txtDescReceive.Enabled = enable;
            this.txtNameReceive.Enabled = enable;
        }

        private void bntSearchReceive_Click(object sender, EventArgs e)
        {
            this.SearchingReceiveByName();
        }

        private void SearchingReceiveByName()
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices iParam = serviceFactory.CreateParamServices();

            try
            {
                IList<ReceiveOtherEntity> list_receiveOther = null;
                // Whitespace-only text lists all receipts. Results replace the rows but not
                // _list_receiveOther.
                if (this.txtNameSearchReceive.Text.Trim() != "")
                {
                    list_receiveOther = iParam.SelectReceiveOtherByName(this.txtNameSearchReceive.Text.Trim());
                    this.ViewAllReceiveOther(list_receiveOther);
                }
                else
                {
                    list_receiveOther = iParam.SelectAllReceiveOtherEntity();
                    this.ViewAllReceiveOther(list_receiveOther);
                }

            }
            catch (AppcationExceptions.CommonException ce)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ce), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ViewAllReceiveOther(IList<ReceiveOtherEntity> list)
        {
            lv_ReceiveOther.Items.Clear();
            if (list != null)
            {
                ListViewItem lviReceiveOther = null;
                for (int i = 0; i < list.Count; i++)
                {
                    lviReceiveOther = new ListViewItem(new string[] 
                        { list[i].Id.ToString(),
                         list[i].ReceiveOtherName});
                    lviReceiveOther.Tag = list[i];
                    // The first row of the given list is selected. There is no ReSort call here,
                    // unlike LoadreceiveOther(int).
                    if (i == 0)
                        lviReceiveOther.Selected = true;
                    lv_ReceiveOther.Items.Add(lviReceiveOther);
                }
            }
        }

        private void bt_SaveReceive_Click(object sender, EventArgs e)
        {
            try
            {
                // As on the expense tab, edit mode is left before the write and turned back on for
                // invalid input or a failed write. SetDirty runs only after a successful write.
                this.EnableControls(false);
                if (this.CheckDataInput())
                {
                    // An entry that was not saved keeps the tab in edit mode.
                    if (!this.InsertOrUpdateReceiveOther())
                    {
                        this.EnableControls(true);
                        return;
                    }
                    this.SetDirty(true);
                }
                else
                {
                    this.EnableControls(true);
                }
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        public bool CheckDataInput()
        {
            bool isValid = false;
            try
            {
                // Needs a non-empty Id text and a name that is not blank after trimming. On
                // failure it shows a message, restores edit mode and focuses the field; an
                // exception leaves the result false.
                if (this.txtIdReceive.Text == "")
                {
                    ExMessageBox.Show("Bạn phải nhập mã khoản thu khác!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.EnableControls(true);
                    this.txtIdReceive.Focus();
                }
                else
                {
                    if (this.txtNameReceive.Text.Trim() == "")
                    {
                        ExMessageBox.Show("Tên khoản thu khác không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.EnableControls(true);
                        this.txtNameReceive.Focus();
                    }
                    else
                        isValid = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return isValid;
        }

        public bool InsertOrUpdateReceiveOther()
        {
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices iParam = serviceFactory.CreateParamServices();

                ReceiveOtherEntity receiveOtherTemp = new ReceiveOtherEntity();


                // A selected row means update of its Tag entity, which is changed in place before
                // the service call. No selection, as after Add, means insert with an Id from
                // CreateNewIDReceive.
                if (this.lv_ReceiveOther.SelectedItems.Count > 0)
                {
                    receiveOtherTemp = this.lv_ReceiveOther.SelectedItems[0].Tag as ReceiveOtherEntity;
                    // Non-numeric Id text makes Convert.ToInt32 throw; the message is shown, false
                    // is returned, and Save keeps edit mode.
                    receiveOtherTemp.Id = Convert.ToInt32(this.txtIdReceive.Text.Trim());
                    receiveOtherTemp.ReceiveOtherName = this.txtNameReceive.Text;
                    receiveOtherTemp.Description = this.txtDescReceive.Text;

                    iParam.UpdateReceiveOther(receiveOtherTemp);
                }
                else
                {
                    receiveOtherTemp.Id = CreateNewIDReceive();
                    receiveOtherTemp.ReceiveOtherName = this.txtNameReceive.Text;
                    receiveOtherTemp.Description = this.txtDescReceive.Text;

                   
                    iParam.InsertReceiveOther(receiveOtherTemp);
                }
                return true;
            }
            catch (AppcationExceptions.CommonException ce)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ce), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        private void bt_CancelReceive_Click(object sender, EventArgs e)
        {
            try
            {
                this.EnableControls(false);
                this.txtIdReceive.Enabled = true;
                // As on the expense tab, the stored entry is shown again.
                int id = this.lv_ReceiveOther.SelectedItems.Count > 0 ? (this.lv_ReceiveOther.SelectedItems[0].Tag as ReceiveOtherEntity).Id : 0;
                this.LoadreceiveOther();
                this.LoadreceiveOther(id);
                this.LoadreceiveOtherInfor();
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        private void bt_DeleteReceive_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears editingReceive first, so receipt monitor events are handled. SetDirty
                // runs only when DeleteReceiveOther returns true.
                this.EnableControls(false);
                if (this.DeleteReceiveOther())
                    this.SetDirty(true);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        private void bt_AddReceive_Click(object sender, EventArgs e)
        {
            this.EnableControls(true);
            try
            {
                // Deselecting selects the insert branch on Save and is ignored when nothing is
                // selected. The fields below are set after the selection handler has refilled
                // them.
                this.lv_ReceiveOther.SelectedItems[0].Selected = false;
            }
            catch { }

            int id = this.CreateNewIDReceive();
            this.txtIdReceive.Text = id.ToString();
            this.txtNameReceive.Text = "";
            this.txtDescReceive.Text = "";
            this.txtNameReceive.Focus();
        }

        public int CreateNewIDReceive()
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices iParam = serviceFactory.CreateParamServices();

            IList<ReceiveOtherEntity> list = iParam.SelectAllReceiveOtherEntity();
            int newId = 0;

            try
            {
                // Largest receipt Id plus 1, taken from the full service list: Ids 4 and 10 give
                // 11, and no entries give 1.
                for (int i = 0; i < list.Count; i++)
                {
                    if (newId <= list[i].Id)
                        newId = list[i].Id;
                }
                newId += 1;
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }

            return newId;
        }

        private void bt_ModifyReceive_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires a selected receipt row, since Save updates that row's entity.
                if (this.lv_ReceiveOther.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một khoản thu cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                this.EnableControls(true);
                this.txtIdReceive.Enabled = false;
                this.txtNameReceive.Focus();
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        public bool DeleteReceiveOther()
        {
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices iParam = serviceFactory.CreateParamServices();


                // Returns false for no selection, a No answer or a service error. Only a Yes
                // answer reaches the delete call with the row's entity.
                if (this.lv_ReceiveOther.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một tham số khoản thu cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    if (DialogResult.Yes == ExMessageBox.Show("Bạn có chắc chắn muốn xoá hay không?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        ReceiveOtherEntity receiveOtherTemp = this.lv_ReceiveOther.SelectedItems[0].Tag as ReceiveOtherEntity;
                        iParam.DeleteReceiveOther(receiveOtherTemp);
                        return true;
                    }
                }
            }
            catch (AppcationExceptions.CommonException ce)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ce), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        private void lv_ReceiveOther_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the receipt fields whenever the selection changes.
            this.LoadreceiveOtherInfor();
        }

        private void txtNameSearchReceive_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the receipt search, as the search button does.
            if (e.KeyCode == Keys.Enter)
            {
                this.SearchingReceiveByName();
            }
        }

        #endregion
    }
}
