namespace ParamManager.Functions.Forms
{
    partial class DistrictProvinceNationalForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.tabNational = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNationalNameSearch = new System.Windows.Forms.TextBox();
            this.bntSearchNational = new System.Windows.Forms.Button();
            this.lv_National = new ListViewSorter.ExListViewSorter();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNationalID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNationalName = new System.Windows.Forms.TextBox();
            this.bt_AddNational = new System.Windows.Forms.Button();
            this.bt_ModifyNational = new System.Windows.Forms.Button();
            this.bt_DeleteNational = new System.Windows.Forms.Button();
            this.bt_SaveNational = new System.Windows.Forms.Button();
            this.bt_CancelNational = new System.Windows.Forms.Button();
            this.bt_CloseNational = new System.Windows.Forms.Button();
            this.tabProvince = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtProvinceNameSearch = new System.Windows.Forms.TextBox();
            this.bntSearchProvince = new System.Windows.Forms.Button();
            this.lv_Province = new ListViewSorter.ExListViewSorter();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label5 = new System.Windows.Forms.Label();
            this.txtProvinceID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtProvinceName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbb_National = new System.Windows.Forms.ComboBox();
            this.bt_AddProvince = new System.Windows.Forms.Button();
            this.bt_ModifyProvince = new System.Windows.Forms.Button();
            this.bt_DeleteProvince = new System.Windows.Forms.Button();
            this.bt_SaveProvince = new System.Windows.Forms.Button();
            this.bt_CancelProvince = new System.Windows.Forms.Button();
            this.bt_CloseProvince = new System.Windows.Forms.Button();
            this.tabDistrict = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDistrictNameSearch = new System.Windows.Forms.TextBox();
            this.bntSearchDistrict = new System.Windows.Forms.Button();
            this.lv_District = new ListViewSorter.ExListViewSorter();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDistrictID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDistrictName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbb_Province = new System.Windows.Forms.ComboBox();
            this.bt_AddDistrict = new System.Windows.Forms.Button();
            this.bt_ModifyDistrict = new System.Windows.Forms.Button();
            this.bt_DeleteDistrict = new System.Windows.Forms.Button();
            this.bt_SaveDistrict = new System.Windows.Forms.Button();
            this.bt_CancelDistrict = new System.Windows.Forms.Button();
            this.bt_CloseDistrict = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabNational.SuspendLayout();
            this.tabProvince.SuspendLayout();
            this.tabDistrict.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabNational);
            this.tabControl1.Controls.Add(this.tabProvince);
            this.tabControl1.Controls.Add(this.tabDistrict);
            this.tabControl1.Location = new System.Drawing.Point(0, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(579, 461);
            this.tabControl1.TabIndex = 0;
            // 
            // tabNational
            // 
            this.tabNational.Controls.Add(this.groupBox1);
            this.tabNational.Controls.Add(this.lv_National);
            this.tabNational.Controls.Add(this.label2);
            this.tabNational.Controls.Add(this.txtNationalID);
            this.tabNational.Controls.Add(this.label3);
            this.tabNational.Controls.Add(this.txtNationalName);
            this.tabNational.Controls.Add(this.bt_AddNational);
            this.tabNational.Controls.Add(this.bt_ModifyNational);
            this.tabNational.Controls.Add(this.bt_DeleteNational);
            this.tabNational.Controls.Add(this.bt_SaveNational);
            this.tabNational.Controls.Add(this.bt_CancelNational);
            this.tabNational.Controls.Add(this.bt_CloseNational);
            this.tabNational.Location = new System.Drawing.Point(4, 22);
            this.tabNational.Name = "tabNational";
            this.tabNational.Padding = new System.Windows.Forms.Padding(3);
            this.tabNational.Size = new System.Drawing.Size(571, 435);
            this.tabNational.TabIndex = 0;
            this.tabNational.Text = "Quốc gia";
            this.tabNational.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bntSearchNational);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtNationalNameSearch);
            this.groupBox1.Location = new System.Drawing.Point(8, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(555, 47);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tìm kiếm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 24);
            this.label1.Name = "label1";
            this.label1.Text = "Tên quốc gia";
            // 
            // txtNationalNameSearch
            // 
            this.txtNationalNameSearch.Location = new System.Drawing.Point(90, 21);
            this.txtNationalNameSearch.MaxLength = 50;
            this.txtNationalNameSearch.Name = "txtNationalNameSearch";
            this.txtNationalNameSearch.Size = new System.Drawing.Size(154, 20);
            this.txtNationalNameSearch.TabIndex = 0;
            // 
            // bntSearchNational
            // 
            this.bntSearchNational.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
            this.bntSearchNational.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bntSearchNational.Location = new System.Drawing.Point(252, 19);
            this.bntSearchNational.Name = "bntSearchNational";
            this.bntSearchNational.Size = new System.Drawing.Size(75, 23);
            this.bntSearchNational.TabIndex = 1;
            this.bntSearchNational.Text = "   &Tìm kiếm";
            this.bntSearchNational.UseVisualStyleBackColor = true;
            this.bntSearchNational.Click += new System.EventHandler(this.bntSearchNational_Click);
            // 
            // lv_National
            // 
            this.lv_National.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_National.FullRowSelect = true;
            this.lv_National.GridLines = true;
            this.lv_National.Location = new System.Drawing.Point(8, 74);
            this.lv_National.MultiSelect = false;
            this.lv_National.Name = "lv_National";
            this.lv_National.Size = new System.Drawing.Size(234, 310);
            this.lv_National.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_National.TabIndex = 1;
            this.lv_National.UseCompatibleStateImageBehavior = false;
            this.lv_National.View = System.Windows.Forms.View.Details;
            this.lv_National.SelectedIndexChanged += new System.EventHandler(this.lv_National_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mã";
            this.columnHeader1.Width = 65;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tên quốc gia";
            this.columnHeader2.Width = 135;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(259, 77);
            this.label2.Name = "label2";
            this.label2.Text = "Mã";
            // 
            // txtNationalID
            // 
            this.txtNationalID.Location = new System.Drawing.Point(345, 74);
            this.txtNationalID.Name = "txtNationalID";
            this.txtNationalID.ReadOnly = true;
            this.txtNationalID.Size = new System.Drawing.Size(75, 20);
            this.txtNationalID.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(259, 108);
            this.label3.Name = "label3";
            this.label3.Text = "Tên quốc gia";
            // 
            // txtNationalName
            // 
            this.txtNationalName.Location = new System.Drawing.Point(345, 105);
            this.txtNationalName.MaxLength = 50;
            this.txtNationalName.Name = "txtNationalName";
            this.txtNationalName.Size = new System.Drawing.Size(218, 20);
            this.txtNationalName.TabIndex = 3;
            // 
            // bt_AddNational
            // 
            this.bt_AddNational.Image = global::ParamManager.Properties.Resources.Add_16x16;
            this.bt_AddNational.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_AddNational.Location = new System.Drawing.Point(8, 395);
            this.bt_AddNational.Name = "bt_AddNational";
            this.bt_AddNational.Size = new System.Drawing.Size(69, 23);
            this.bt_AddNational.TabIndex = 5;
            this.bt_AddNational.Text = " &Thêm";
            this.bt_AddNational.UseVisualStyleBackColor = true;
            this.bt_AddNational.Click += new System.EventHandler(this.bt_AddNational_Click);
            // 
            // bt_ModifyNational
            // 
            this.bt_ModifyNational.Image = global::ParamManager.Properties.Resources.Pen_16x16;
            this.bt_ModifyNational.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_ModifyNational.Location = new System.Drawing.Point(88, 395);
            this.bt_ModifyNational.Name = "bt_ModifyNational";
            this.bt_ModifyNational.Size = new System.Drawing.Size(77, 23);
            this.bt_ModifyNational.TabIndex = 6;
            this.bt_ModifyNational.Text = "&Sửa";
            this.bt_ModifyNational.UseVisualStyleBackColor = true;
            this.bt_ModifyNational.Click += new System.EventHandler(this.bt_ModifyNational_Click);
            // 
            // bt_DeleteNational
            // 
            this.bt_DeleteNational.Image = global::ParamManager.Properties.Resources.delete1;
            this.bt_DeleteNational.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_DeleteNational.Location = new System.Drawing.Point(174, 395);
            this.bt_DeleteNational.Name = "bt_DeleteNational";
            this.bt_DeleteNational.Size = new System.Drawing.Size(68, 23);
            this.bt_DeleteNational.TabIndex = 7;
            this.bt_DeleteNational.Text = " &Xoá";
            this.bt_DeleteNational.UseVisualStyleBackColor = true;
            this.bt_DeleteNational.Click += new System.EventHandler(this.bt_DeleteNational_Click);
            // 
            // bt_SaveNational
            // 
            this.bt_SaveNational.Image = global::ParamManager.Properties.Resources.save;
            this.bt_SaveNational.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_SaveNational.Location = new System.Drawing.Point(345, 361);
            this.bt_SaveNational.Name = "bt_SaveNational";
            this.bt_SaveNational.Size = new System.Drawing.Size(75, 23);
            this.bt_SaveNational.TabIndex = 8;
            this.bt_SaveNational.Text = " &Lưu";
            this.bt_SaveNational.UseVisualStyleBackColor = true;
            this.bt_SaveNational.Click += new System.EventHandler(this.bt_SaveNational_Click);
            // 
            // bt_CancelNational
            // 
            this.bt_CancelNational.Image = global::ParamManager.Properties.Resources.cancel1;
            this.bt_CancelNational.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_CancelNational.Location = new System.Drawing.Point(426, 361);
            this.bt_CancelNational.Name = "bt_CancelNational";
            this.bt_CancelNational.Size = new System.Drawing.Size(75, 23);
            this.bt_CancelNational.TabIndex = 9;
            this.bt_CancelNational.Text = " &Huỷ";
            this.bt_CancelNational.UseVisualStyleBackColor = true;
            this.bt_CancelNational.Click += new System.EventHandler(this.bt_CancelNational_Click);
            // 
            // bt_CloseNational
            // 
            this.bt_CloseNational.Image = global::ParamManager.Properties.Resources.Close_16x16;
            this.bt_CloseNational.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_CloseNational.Location = new System.Drawing.Point(486, 395);
            this.bt_CloseNational.Name = "bt_CloseNational";
            this.bt_CloseNational.Size = new System.Drawing.Size(75, 23);
            this.bt_CloseNational.TabIndex = 10;
            this.bt_CloseNational.Text = " &Đóng";
            this.bt_CloseNational.UseVisualStyleBackColor = true;
            this.bt_CloseNational.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // tabProvince
            // 
            this.tabProvince.Controls.Add(this.groupBox2);
            this.tabProvince.Controls.Add(this.lv_Province);
            this.tabProvince.Controls.Add(this.label5);
            this.tabProvince.Controls.Add(this.txtProvinceID);
            this.tabProvince.Controls.Add(this.label6);
            this.tabProvince.Controls.Add(this.txtProvinceName);
            this.tabProvince.Controls.Add(this.label7);
            this.tabProvince.Controls.Add(this.cbb_National);
            this.tabProvince.Controls.Add(this.bt_AddProvince);
            this.tabProvince.Controls.Add(this.bt_ModifyProvince);
            this.tabProvince.Controls.Add(this.bt_DeleteProvince);
            this.tabProvince.Controls.Add(this.bt_SaveProvince);
            this.tabProvince.Controls.Add(this.bt_CancelProvince);
            this.tabProvince.Controls.Add(this.bt_CloseProvince);
            this.tabProvince.Location = new System.Drawing.Point(4, 22);
            this.tabProvince.Name = "tabProvince";
            this.tabProvince.Padding = new System.Windows.Forms.Padding(3);
            this.tabProvince.Size = new System.Drawing.Size(571, 435);
            this.tabProvince.TabIndex = 1;
            this.tabProvince.Text = "Tỉnh/TP";
            this.tabProvince.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bntSearchProvince);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtProvinceNameSearch);
            this.groupBox2.Location = new System.Drawing.Point(8, 17);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(555, 47);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tìm kiếm";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 24);
            this.label4.Name = "label4";
            this.label4.Text = "Tên tỉnh/TP";
            // 
            // txtProvinceNameSearch
            // 
            this.txtProvinceNameSearch.Location = new System.Drawing.Point(90, 21);
            this.txtProvinceNameSearch.MaxLength = 50;
            this.txtProvinceNameSearch.Name = "txtProvinceNameSearch";
            this.txtProvinceNameSearch.Size = new System.Drawing.Size(154, 20);
            this.txtProvinceNameSearch.TabIndex = 0;
            // 
            // bntSearchProvince
            // 
            this.bntSearchProvince.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
            this.bntSearchProvince.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bntSearchProvince.Location = new System.Drawing.Point(252, 19);
            this.bntSearchProvince.Name = "bntSearchProvince";
            this.bntSearchProvince.Size = new System.Drawing.Size(75, 23);
            this.bntSearchProvince.TabIndex = 1;
            this.bntSearchProvince.Text = "   &Tìm kiếm";
            this.bntSearchProvince.UseVisualStyleBackColor = true;
            this.bntSearchProvince.Click += new System.EventHandler(this.bntSearchProvince_Click);
            // 
            // lv_Province
            // 
            this.lv_Province.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lv_Province.FullRowSelect = true;
            this.lv_Province.GridLines = true;
            this.lv_Province.Location = new System.Drawing.Point(8, 74);
            this.lv_Province.MultiSelect = false;
            this.lv_Province.Name = "lv_Province";
            this.lv_Province.Size = new System.Drawing.Size(234, 310);
            this.lv_Province.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Province.TabIndex = 1;
            this.lv_Province.UseCompatibleStateImageBehavior = false;
            this.lv_Province.View = System.Windows.Forms.View.Details;
            this.lv_Province.SelectedIndexChanged += new System.EventHandler(this.lv_Province_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Mã";
            this.columnHeader3.Width = 65;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Tên tỉnh/TP";
            this.columnHeader4.Width = 135;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(259, 77);
            this.label5.Name = "label5";
            this.label5.Text = "Mã";
            // 
            // txtProvinceID
            // 
            this.txtProvinceID.Location = new System.Drawing.Point(345, 74);
            this.txtProvinceID.Name = "txtProvinceID";
            this.txtProvinceID.ReadOnly = true;
            this.txtProvinceID.Size = new System.Drawing.Size(75, 20);
            this.txtProvinceID.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(259, 108);
            this.label6.Name = "label6";
            this.label6.Text = "Tên tỉnh/TP";
            // 
            // txtProvinceName
            // 
            this.txtProvinceName.Location = new System.Drawing.Point(345, 105);
            this.txtProvinceName.MaxLength = 50;
            this.txtProvinceName.Name = "txtProvinceName";
            this.txtProvinceName.Size = new System.Drawing.Size(218, 20);
            this.txtProvinceName.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(259, 139);
            this.label7.Name = "label7";
            this.label7.Text = "Quốc gia";
            // 
            // cbb_National
            // 
            this.cbb_National.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_National.FormattingEnabled = true;
            this.cbb_National.Location = new System.Drawing.Point(345, 136);
            this.cbb_National.Name = "cbb_National";
            this.cbb_National.Size = new System.Drawing.Size(218, 21);
            this.cbb_National.TabIndex = 4;
            // 
            // bt_AddProvince
            // 
            this.bt_AddProvince.Image = global::ParamManager.Properties.Resources.Add_16x16;
            this.bt_AddProvince.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_AddProvince.Location = new System.Drawing.Point(8, 395);
            this.bt_AddProvince.Name = "bt_AddProvince";
            this.bt_AddProvince.Size = new System.Drawing.Size(69, 23);
            this.bt_AddProvince.TabIndex = 5;
            this.bt_AddProvince.Text = " &Thêm";
            this.bt_AddProvince.UseVisualStyleBackColor = true;
            this.bt_AddProvince.Click += new System.EventHandler(this.bt_AddProvince_Click);
            // 
            // bt_ModifyProvince
            // 
            this.bt_ModifyProvince.Image = global::ParamManager.Properties.Resources.Pen_16x16;
            this.bt_ModifyProvince.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_ModifyProvince.Location = new System.Drawing.Point(88, 395);
            this.bt_ModifyProvince.Name = "bt_ModifyProvince";
            this.bt_ModifyProvince.Size = new System.Drawing.Size(77, 23);
            this.bt_ModifyProvince.TabIndex = 6;
            this.bt_ModifyProvince.Text = "&Sửa";
            this.bt_ModifyProvince.UseVisualStyleBackColor = true;
            this.bt_ModifyProvince.Click += new System.EventHandler(this.bt_ModifyProvince_Click);
            // 
            // bt_DeleteProvince
            // 
            this.bt_DeleteProvince.Image = global::ParamManager.Properties.Resources.delete1;
            this.bt_DeleteProvince.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_DeleteProvince.Location = new System.Drawing.Point(174, 395);
            this.bt_DeleteProvince.Name = "bt_DeleteProvince";
            this.bt_DeleteProvince.Size = new System.Drawing.Size(68, 23);
            this.bt_DeleteProvince.TabIndex = 7;
            this.bt_DeleteProvince.Text = " &Xoá";
            this.bt_DeleteProvince.UseVisualStyleBackColor = true;
            this.bt_DeleteProvince.Click += new System.EventHandler(this.bt_DeleteProvince_Click);
            // 
            // bt_SaveProvince
            // 
            this.bt_SaveProvince.Image = global::ParamManager.Properties.Resources.save;
            this.bt_SaveProvince.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_SaveProvince.Location = new System.Drawing.Point(345, 361);
            this.bt_SaveProvince.Name = "bt_SaveProvince";
            this.bt_SaveProvince.Size = new System.Drawing.Size(75, 23);
            this.bt_SaveProvince.TabIndex = 8;
            this.bt_SaveProvince.Text = " &Lưu";
            this.bt_SaveProvince.UseVisualStyleBackColor = true;
            this.bt_SaveProvince.Click += new System.EventHandler(this.bt_SaveProvince_Click);
            // 
            // bt_CancelProvince
            // 
            this.bt_CancelProvince.Image = global::ParamManager.Properties.Resources.cancel1;
            this.bt_CancelProvince.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_CancelProvince.Location = new System.Drawing.Point(426, 361);
            this.bt_CancelProvince.Name = "bt_CancelProvince";
            this.bt_CancelProvince.Size = new System.Drawing.Size(75, 23);
            this.bt_CancelProvince.TabIndex = 9;
            this.bt_CancelProvince.Text = " &Huỷ";
            this.bt_CancelProvince.UseVisualStyleBackColor = true;
            this.bt_CancelProvince.Click += new System.EventHandler(this.bt_CancelProvince_Click);
            // 
            // bt_CloseProvince
            // 
            this.bt_CloseProvince.Image = global::ParamManager.Properties.Resources.Close_16x16;
            this.bt_CloseProvince.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_CloseProvince.Location = new System.Drawing.Point(486, 395);
            this.bt_CloseProvince.Name = "bt_CloseProvince";
            this.bt_CloseProvince.Size = new System.Drawing.Size(75, 23);
            this.bt_CloseProvince.TabIndex = 10;
            this.bt_CloseProvince.Text = " &Đóng";
            this.bt_CloseProvince.UseVisualStyleBackColor = true;
            this.bt_CloseProvince.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // tabDistrict
            // 
            this.tabDistrict.Controls.Add(this.groupBox3);
            this.tabDistrict.Controls.Add(this.lv_District);
            this.tabDistrict.Controls.Add(this.label9);
            this.tabDistrict.Controls.Add(this.txtDistrictID);
            this.tabDistrict.Controls.Add(this.label10);
            this.tabDistrict.Controls.Add(this.txtDistrictName);
            this.tabDistrict.Controls.Add(this.label11);
            this.tabDistrict.Controls.Add(this.cbb_Province);
            this.tabDistrict.Controls.Add(this.bt_AddDistrict);
            this.tabDistrict.Controls.Add(this.bt_ModifyDistrict);
            this.tabDistrict.Controls.Add(this.bt_DeleteDistrict);
            this.tabDistrict.Controls.Add(this.bt_SaveDistrict);
            this.tabDistrict.Controls.Add(this.bt_CancelDistrict);
            this.tabDistrict.Controls.Add(this.bt_CloseDistrict);
            this.tabDistrict.Location = new System.Drawing.Point(4, 22);
            this.tabDistrict.Name = "tabDistrict";
            this.tabDistrict.Padding = new System.Windows.Forms.Padding(3);
            this.tabDistrict.Size = new System.Drawing.Size(571, 435);
            this.tabDistrict.TabIndex = 2;
            this.tabDistrict.Text = "Quận/Huyện";
            this.tabDistrict.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.bntSearchDistrict);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtDistrictNameSearch);
            this.groupBox3.Location = new System.Drawing.Point(8, 17);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(555, 47);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Tìm kiếm";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 24);
            this.label8.Name = "label8";
            this.label8.Text = "Tên quận/huyện";
            // 
            // txtDistrictNameSearch
            // 
            this.txtDistrictNameSearch.Location = new System.Drawing.Point(90, 21);
            this.txtDistrictNameSearch.MaxLength = 50;
            this.txtDistrictNameSearch.Name = "txtDistrictNameSearch";
            this.txtDistrictNameSearch.Size = new System.Drawing.Size(154, 20);
            this.txtDistrictNameSearch.TabIndex = 0;
            // 
            // bntSearchDistrict
            // 
            this.bntSearchDistrict.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
            this.bntSearchDistrict.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bntSearchDistrict.Location = new System.Drawing.Point(252, 19);
            this.bntSearchDistrict.Name = "bntSearchDistrict";
            this.bntSearchDistrict.Size = new System.Drawing.Size(75, 23);
            this.bntSearchDistrict.TabIndex = 1;
            this.bntSearchDistrict.Text = "   &Tìm kiếm";
            this.bntSearchDistrict.UseVisualStyleBackColor = true;
            this.bntSearchDistrict.Click += new System.EventHandler(this.bntSearchDistrict_Click);
            // 
            // lv_District
            // 
            this.lv_District.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lv_District.FullRowSelect = true;
            this.lv_District.GridLines = true;
            this.lv_District.Location = new System.Drawing.Point(8, 74);
            this.lv_District.MultiSelect = false;
            this.lv_District.Name = "lv_District";
            this.lv_District.Size = new System.Drawing.Size(234, 310);
            this.lv_District.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_District.TabIndex = 1;
            this.lv_District.UseCompatibleStateImageBehavior = false;
            this.lv_District.View = System.Windows.Forms.View.Details;
            this.lv_District.SelectedIndexChanged += new System.EventHandler(this.lv_District_SelectedIndexChanged);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Mã";
            this.columnHeader5.Width = 65;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Tên quận/huyện";
            this.columnHeader6.Width = 135;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(259, 77);
            this.label9.Name = "label9";
            this.label9.Text = "Mã";
            // 
            // txtDistrictID
            // 
            this.txtDistrictID.Location = new System.Drawing.Point(345, 74);
            this.txtDistrictID.Name = "txtDistrictID";
            this.txtDistrictID.ReadOnly = true;
            this.txtDistrictID.Size = new System.Drawing.Size(75, 20);
            this.txtDistrictID.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(259, 108);
            this.label10.Name = "label10";
            this.label10.Text = "Tên quận/huyện";
            // 
            // txtDistrictName
            // 
            this.txtDistrictName.Location = new System.Drawing.Point(345, 105);
            this.txtDistrictName.MaxLength = 50;
            this.txtDistrictName.Name = "txtDistrictName";
            this.txtDistrictName.Size = new System.Drawing.Size(218, 20);
            this.txtDistrictName.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(259, 139);
            this.label11.Name = "label11";
            this.label11.Text = "Tỉnh/TP";
            // 
            // cbb_Province
            // 
            this.cbb_Province.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Province.FormattingEnabled = true;
            this.cbb_Province.Location = new System.Drawing.Point(345, 136);
            this.cbb_Province.Name = "cbb_Province";
            this.cbb_Province.Size = new System.Drawing.Size(218, 21);
            this.cbb_Province.TabIndex = 4;
            // 
            // bt_AddDistrict
            // 
            this.bt_AddDistrict.Image = global::ParamManager.Properties.Resources.Add_16x16;
            this.bt_AddDistrict.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_AddDistrict.Location = new System.Drawing.Point(8, 395);
            this.bt_AddDistrict.Name = "bt_AddDistrict";
            this.bt_AddDistrict.Size = new System.Drawing.Size(69, 23);
            this.bt_AddDistrict.TabIndex = 5;
            this.bt_AddDistrict.Text = " &Thêm";
            this.bt_AddDistrict.UseVisualStyleBackColor = true;
            this.bt_AddDistrict.Click += new System.EventHandler(this.bt_AddDistrict_Click);
            // 
            // bt_ModifyDistrict
            // 
            this.bt_ModifyDistrict.Image = global::ParamManager.Properties.Resources.Pen_16x16;
            this.bt_ModifyDistrict.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_ModifyDistrict.Location = new System.Drawing.Point(88, 395);
            this.bt_ModifyDistrict.Name = "bt_ModifyDistrict";
            this.bt_ModifyDistrict.Size = new System.Drawing.Size(77, 23);
            this.bt_ModifyDistrict.TabIndex = 6;
            this.bt_ModifyDistrict.Text = "&Sửa";
            this.bt_ModifyDistrict.UseVisualStyleBackColor = true;
            this.bt_ModifyDistrict.Click += new System.EventHandler(this.bt_ModifyDistrict_Click);
            // 
            // bt_DeleteDistrict
            // 
            this.bt_DeleteDistrict.Image = global::ParamManager.Properties.Resources.delete1;
            this.bt_DeleteDistrict.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_DeleteDistrict.Location = new System.Drawing.Point(174, 395);
            this.bt_DeleteDistrict.Name = "bt_DeleteDistrict";
            this.bt_DeleteDistrict.Size = new System.Drawing.Size(68, 23);
            this.bt_DeleteDistrict.TabIndex = 7;
            this.bt_DeleteDistrict.Text = " &Xoá";
            this.bt_DeleteDistrict.UseVisualStyleBackColor = true;
            this.bt_DeleteDistrict.Click += new System.EventHandler(this.bt_DeleteDistrict_Click);
            // 
            // bt_SaveDistrict
            // 
            this.bt_SaveDistrict.Image = global::ParamManager.Properties.Resources.save;
            this.bt_SaveDistrict.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_SaveDistrict.Location = new System.Drawing.Point(345, 361);
            this.bt_SaveDistrict.Name = "bt_SaveDistrict";
            this.bt_SaveDistrict.Size = new System.Drawing.Size(75, 23);
            this.bt_SaveDistrict.TabIndex = 8;
            this.bt_SaveDistrict.Text = " &Lưu";
            this.bt_SaveDistrict.UseVisualStyleBackColor = true;
            this.bt_SaveDistrict.Click += new System.EventHandler(this.bt_SaveDistrict_Click);
            // 
            // bt_CancelDistrict
            // 
            this.bt_CancelDistrict.Image = global::ParamManager.Properties.Resources.cancel1;
            this.bt_CancelDistrict.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_CancelDistrict.Location = new System.Drawing.Point(426, 361);
            this.bt_CancelDistrict.Name = "bt_CancelDistrict";
            this.bt_CancelDistrict.Size = new System.Drawing.Size(75, 23);
            this.bt_CancelDistrict.TabIndex = 9;
            this.bt_CancelDistrict.Text = " &Huỷ";
            this.bt_CancelDistrict.UseVisualStyleBackColor = true;
            this.bt_CancelDistrict.Click += new System.EventHandler(this.bt_CancelDistrict_Click);
            // 
            // bt_CloseDistrict
            // 
            this.bt_CloseDistrict.Image = global::ParamManager.Properties.Resources.Close_16x16;
            this.bt_CloseDistrict.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_CloseDistrict.Location = new System.Drawing.Point(486, 395);
            this.bt_CloseDistrict.Name = "bt_CloseDistrict";
            this.bt_CloseDistrict.Size = new System.Drawing.Size(75, 23);
            this.bt_CloseDistrict.TabIndex = 10;
            this.bt_CloseDistrict.Text = " &Đóng";
            this.bt_CloseDistrict.UseVisualStyleBackColor = true;
            this.bt_CloseDistrict.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // DistrictProvinceNationalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 474);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DistrictProvinceNationalForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Danh mục Quốc Gia, Tỉnh/TP, Quận/Huyện";
            this.tabControl1.ResumeLayout(false);
            this.tabNational.ResumeLayout(false);
            this.tabNational.PerformLayout();
            this.tabProvince.ResumeLayout(false);
            this.tabProvince.PerformLayout();
            this.tabDistrict.ResumeLayout(false);
            this.tabDistrict.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabNational;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNationalNameSearch;
        private System.Windows.Forms.Button bntSearchNational;
        private ListViewSorter.ExListViewSorter lv_National;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNationalID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNationalName;
        private System.Windows.Forms.Button bt_AddNational;
        private System.Windows.Forms.Button bt_ModifyNational;
        private System.Windows.Forms.Button bt_DeleteNational;
        private System.Windows.Forms.Button bt_SaveNational;
        private System.Windows.Forms.Button bt_CancelNational;
        private System.Windows.Forms.Button bt_CloseNational;
        private System.Windows.Forms.TabPage tabProvince;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtProvinceNameSearch;
        private System.Windows.Forms.Button bntSearchProvince;
        private ListViewSorter.ExListViewSorter lv_Province;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtProvinceID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtProvinceName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbb_National;
        private System.Windows.Forms.Button bt_AddProvince;
        private System.Windows.Forms.Button bt_ModifyProvince;
        private System.Windows.Forms.Button bt_DeleteProvince;
        private System.Windows.Forms.Button bt_SaveProvince;
        private System.Windows.Forms.Button bt_CancelProvince;
        private System.Windows.Forms.Button bt_CloseProvince;
        private System.Windows.Forms.TabPage tabDistrict;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDistrictNameSearch;
        private System.Windows.Forms.Button bntSearchDistrict;
        private ListViewSorter.ExListViewSorter lv_District;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDistrictID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDistrictName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbb_Province;
        private System.Windows.Forms.Button bt_AddDistrict;
        private System.Windows.Forms.Button bt_ModifyDistrict;
        private System.Windows.Forms.Button bt_DeleteDistrict;
        private System.Windows.Forms.Button bt_SaveDistrict;
        private System.Windows.Forms.Button bt_CancelDistrict;
        private System.Windows.Forms.Button bt_CloseDistrict;
    }
}
