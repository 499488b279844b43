namespace ParamManager.Functions.Forms
{
    partial class ExamineParam
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExamineParam));
            this.lv_ExamineList = new ListViewSorter.ExListViewSorter();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.tab_ActMedicine = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cb_AllAct = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bt_SearchAct = new System.Windows.Forms.Button();
            this.bt_DeleteActAll = new System.Windows.Forms.Button();
            this.bt_RemoveAct = new System.Windows.Forms.Button();
            this.bt_ChooseAct = new System.Windows.Forms.Button();
            this.lv_ActList = new ListViewSorter.ExListViewSorter();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.txt_ActName = new System.Windows.Forms.TextBox();
            this.lv_SearchActlist = new ListViewSorter.ExListViewSorter();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.bt_AddNewMedicine = new System.Windows.Forms.Button();
            this.cbb_Precription = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lv_MedicineList = new ListViewSorter.ExListViewSorter();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.txt_ExamineName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ExamineId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_ExamineDiscription = new System.Windows.Forms.TextBox();
            this.bt_Close = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Modify = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.bt_Add = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtNameSearch = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.bntSearch = new System.Windows.Forms.Button();
            this.tab_ActMedicine.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_ExamineList
            // 
            this.lv_ExamineList.AutoArrange = false;
            this.lv_ExamineList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_ExamineList.FullRowSelect = true;
            this.lv_ExamineList.GridLines = true;
            this.lv_ExamineList.HideSelection = false;
            this.lv_ExamineList.Location = new System.Drawing.Point(12, 83);
            this.lv_ExamineList.MultiSelect = false;
            this.lv_ExamineList.Name = "lv_ExamineList";
            this.lv_ExamineList.Size = new System.Drawing.Size(237, 413);
            this.lv_ExamineList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_ExamineList.TabIndex = 0;
            this.lv_ExamineList.UseCompatibleStateImageBehavior = false;
            this.lv_ExamineList.View = System.Windows.Forms.View.Details;
            this.lv_ExamineList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_ExamineList_MouseDoubleClick);
            this.lv_ExamineList.SelectedIndexChanged += new System.EventHandler(this.lv_ExamineList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mã";
            this.columnHeader1.Width = 83;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tên mẫu điều trị";
            this.columnHeader2.Width = 147;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Danh sách mẫu điều trị";
            // 
            // tab_ActMedicine
            // 
            this.tab_ActMedicine.Controls.Add(this.tabPage2);
            this.tab_ActMedicine.Controls.Add(this.tabPage3);
            this.tab_ActMedicine.Location = new System.Drawing.Point(255, 131);
            this.tab_ActMedicine.Name = "tab_ActMedicine";
            this.tab_ActMedicine.SelectedIndex = 0;
            this.tab_ActMedicine.Size = new System.Drawing.Size(527, 365);
            this.tab_ActMedicine.TabIndex = 7;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cb_AllAct);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.bt_SearchAct);
            this.tabPage2.Controls.Add(this.bt_DeleteActAll);
            this.tabPage2.Controls.Add(this.bt_RemoveAct);
            this.tabPage2.Controls.Add(this.bt_ChooseAct);
            this.tabPage2.Controls.Add(this.lv_ActList);
            this.tabPage2.Controls.Add(this.txt_ActName);
            this.tabPage2.Controls.Add(this.lv_SearchActlist);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(519, 339);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Các thủ thuật";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cb_AllAct
            // 
            this.cb_AllAct.AutoSize = true;
            this.cb_AllAct.Location = new System.Drawing.Point(436, 23);
            this.cb_AllAct.Name = "cb_AllAct";
            this.cb_AllAct.Size = new System.Drawing.Size(77, 17);
            this.cb_AllAct.TabIndex = 2;
            this.cb_AllAct.Text = "Hiển thị cả";
            this.cb_AllAct.UseVisualStyleBackColor = true;
            this.cb_AllAct.CheckedChanged += new System.EventHandler(this.cb_AllAct_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Tên thủ thuật";
            // 
            // bt_SearchAct
            // 
            this.bt_SearchAct.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
            this.bt_SearchAct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_SearchAct.Location = new System.Drawing.Point(302, 8);
            this.bt_SearchAct.Name = "bt_SearchAct";
            this.bt_SearchAct.Size = new System.Drawing.Size(75, 23);
            this.bt_SearchAct.TabIndex = 1;
            this.bt_SearchAct.Text = "Tìm kiếm";
            this.bt_SearchAct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_SearchAct.UseVisualStyleBackColor = true;
            this.bt_SearchAct.Click += new System.EventHandler(this.bt_SearchAct_Click);
            // 
            // bt_DeleteActAll
            // 
            this.bt_DeleteActAll.Image = global::ParamManager.Properties.Resources.Delete_16x16;
            this.bt_DeleteActAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_DeleteActAll.Location = new System.Drawing.Point(302, 179);
            this.bt_DeleteActAll.Name = "bt_DeleteActAll";
            this.bt_DeleteActAll.Size = new System.Drawing.Size(75, 23);
            this.bt_DeleteActAll.TabIndex = 6;
            this.bt_DeleteActAll.Text = "Xóa hết";
            this.bt_DeleteActAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_DeleteActAll.UseVisualStyleBackColor = true;
            this.bt_DeleteActAll.Click += new System.EventHandler(this.bt_DeleteActAll_Click);
            // 
            // bt_RemoveAct
            // 
            this.bt_RemoveAct.Image = global::ParamManager.Properties.Resources.up_16x16;
            this.bt_RemoveAct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_RemoveAct.Location = new System.Drawing.Point(221, 179);
            this.bt_RemoveAct.Name = "bt_RemoveAct";
            this.bt_RemoveAct.Size = new System.Drawing.Size(75, 23);
            this.bt_RemoveAct.TabIndex = 5;
            this.bt_RemoveAct.Text = "Hủy";
            this.bt_RemoveAct.UseVisualStyleBackColor = true;
            this.bt_RemoveAct.Click += new System.EventHandler(this.bt_RemoveAct_Click);
            // 
            // bt_ChooseAct
            // 
            this.bt_ChooseAct.Image = global::ParamManager.Properties.Resources.down_16x16;
            this.bt_ChooseAct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_ChooseAct.Location = new System.Drawing.Point(140, 179);
            this.bt_ChooseAct.Name = "bt_ChooseAct";
            this.bt_ChooseAct.Size = new System.Drawing.Size(75, 23);
            this.bt_ChooseAct.TabIndex = 4;
            this.bt_ChooseAct.Text = "Chọn";
            this.bt_ChooseAct.UseVisualStyleBackColor = true;
            this.bt_ChooseAct.Click += new System.EventHandler(this.bt_ChooseAct_Click);
            // 
            // lv_ActList
            // 
            this.lv_ActList.AutoArrange = false;
            this.lv_ActList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader20});
            this.lv_ActList.FullRowSelect = true;
            this.lv_ActList.GridLines = true;
            this.lv_ActList.HideSelection = false;
            this.lv_ActList.Location = new System.Drawing.Point(3, 208);
            this.lv_ActList.MultiSelect = false;
            this.lv_ActList.Name = "lv_ActList";
            this.lv_ActList.Size = new System.Drawing.Size(510, 127);
            this.lv_ActList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_ActList.TabIndex = 7;
            this.lv_ActList.UseCompatibleStateImageBehavior = false;
            this.lv_ActList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Mã ";
            this.columnHeader11.Width = 77;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Tên thủ thuật";
            this.columnHeader12.Width = 166;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Mô tả thủ thuật";
            this.columnHeader13.Width = 167;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Thành tiền";
            this.columnHeader20.Width = 95;
            // 
            // txt_ActName
            // 
            this.txt_ActName.Location = new System.Drawing.Point(83, 10);
            this.txt_ActName.Name = "txt_ActName";
            this.txt_ActName.Size = new System.Drawing.Size(213, 20);
            this.txt_ActName.TabIndex = 0;
            // 
            // lv_SearchActlist
            // 
            this.lv_SearchActlist.AutoArrange = false;
            this.lv_SearchActlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader19});
            this.lv_SearchActlist.FullRowSelect = true;
            this.lv_SearchActlist.GridLines = true;
            this.lv_SearchActlist.HideSelection = false;
            this.lv_SearchActlist.Location = new System.Drawing.Point(3, 46);
            this.lv_SearchActlist.MultiSelect = false;
            this.lv_SearchActlist.Name = "lv_SearchActlist";
            this.lv_SearchActlist.Size = new System.Drawing.Size(510, 128);
            this.lv_SearchActlist.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_SearchActlist.TabIndex = 3;
            this.lv_SearchActlist.UseCompatibleStateImageBehavior = false;
            this.lv_SearchActlist.View = System.Windows.Forms.View.Details;
            this.lv_SearchActlist.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_SearchActlist_MouseDoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Mã ";
            this.columnHeader3.Width = 79;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Tên thủ thuật";
            this.columnHeader4.Width = 164;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Mô tả thủ thuật";
            this.columnHeader5.Width = 172;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Thành tiền";
            this.columnHeader19.Width = 91;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.bt_AddNewMedicine);
            this.tabPage3.Controls.Add(this.cbb_Precription);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.lv_MedicineList);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(519, 339);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Đơn thuốc";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // bt_AddNewMedicine
            // 
            this.bt_AddNewMedicine.Location = new System.Drawing.Point(347, 11);
            this.bt_AddNewMedicine.Name = "bt_AddNewMedicine";
            this.bt_AddNewMedicine.Size = new System.Drawing.Size(29, 21);
            this.bt_AddNewMedicine.TabIndex = 1;
            this.bt_AddNewMedicine.Text = "...";
            this.bt_AddNewMedicine.UseVisualStyleBackColor = true;
            this.bt_AddNewMedicine.Visible = false;
            // 
            // cbb_Precription
            // 
            this.cbb_Precription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Precription.FormattingEnabled = true;
            this.cbb_Precription.Location = new System.Drawing.Point(89, 12);
            this.cbb_Precription.Name = "cbb_Precription";
            this.cbb_Precription.Size = new System.Drawing.Size(252, 21);
            this.cbb_Precription.TabIndex = 0;
            this.cbb_Precription.SelectedIndexChanged += new System.EventHandler(this.cbb_Precription_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(138, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Danh sách thuốc trong đơn";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Đơn thuốc mẫu";
            // 
            // lv_MedicineList
            // 
            this.lv_MedicineList.AutoArrange = false;
            this.lv_MedicineList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.lv_MedicineList.FullRowSelect = true;
            this.lv_MedicineList.GridLines = true;
            this.lv_MedicineList.HideSelection = false;
            this.lv_MedicineList.Location = new System.Drawing.Point(6, 61);
            this.lv_MedicineList.MultiSelect = false;
            this.lv_MedicineList.Name = "lv_MedicineList";
            this.lv_MedicineList.Size = new System.Drawing.Size(510, 276);
            this.lv_MedicineList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_MedicineList.TabIndex = 2;
            this.lv_MedicineList.UseCompatibleStateImageBehavior = false;
            this.lv_MedicineList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Mã";
            this.columnHeader6.Width = 62;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Tên thuốc";
            this.columnHeader7.Width = 126;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Công dụng";
            this.columnHeader8.Width = 126;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Số lượng";
            this.columnHeader9.Width = 57;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Hướng dẫn sử dụng";
            this.columnHeader10.Width = 130;
            // 
            // txt_ExamineName
            // 
            this.txt_ExamineName.Location = new System.Drawing.Point(530, 67);
            this.txt_ExamineName.MaxLength = 50;
            this.txt_ExamineName.Name = "txt_ExamineName";
            this.txt_ExamineName.Size = new System.Drawing.Size(248, 20);
            this.txt_ExamineName.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(441, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Tên mẫu điều trị";
            // 
            // txt_ExamineId
            // 
            this.txt_ExamineId.Location = new System.Drawing.Point(342, 67);
            this.txt_ExamineId.MaxLength = 8;
            this.txt_ExamineId.Name = "txt_ExamineId";
            this.txt_ExamineId.ReadOnly = true;
            this.txt_ExamineId.Size = new System.Drawing.Size(92, 20);
            this.txt_ExamineId.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(255, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Mã mẫu điều trị";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(255, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Mô tả";
            // 
            // txt_ExamineDiscription
            // 
            this.txt_ExamineDiscription.Location = new System.Drawing.Point(342, 92);
            this.txt_ExamineDiscription.MaxLength = 100;
            this.txt_ExamineDiscription.Multiline = true;
            this.txt_ExamineDiscription.Name = "txt_ExamineDiscription";
            this.txt_ExamineDiscription.Size = new System.Drawing.Size(436, 36);
            this.txt_ExamineDiscription.TabIndex = 6;
            // 
            // bt_Close
            // 
            this.bt_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Close.Image = global::ParamManager.Properties.Resources.Close_16x16;
            this.bt_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Close.Location = new System.Drawing.Point(707, 504);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 23);
            this.bt_Close.TabIndex = 10;
            this.bt_Close.Text = "Đóng";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Image = global::ParamManager.Properties.Resources.cancel1;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(561, 504);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 9;
            this.bt_Cancel.Text = "Hủy";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Image = global::ParamManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save.Location = new System.Drawing.Point(480, 504);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(75, 23);
            this.bt_Save.TabIndex = 8;
            this.bt_Save.Text = "Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Modify
            // 
            this.bt_Modify.Image = global::ParamManager.Properties.Resources.Pen_16x16;
            this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Modify.Location = new System.Drawing.Point(93, 504);
            this.bt_Modify.Name = "bt_Modify";
            this.bt_Modify.Size = new System.Drawing.Size(75, 23);
            this.bt_Modify.TabIndex = 2;
            this.bt_Modify.Text = "Sửa";
            this.bt_Modify.UseVisualStyleBackColor = true;
            this.bt_Modify.Click += new System.EventHandler(this.bt_Modify_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Image = global::ParamManager.Properties.Resources.delete1;
            this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Delete.Location = new System.Drawing.Point(174, 504);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(75, 23);
            this.bt_Delete.TabIndex = 3;
            this.bt_Delete.Text = "Xóa";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // bt_Add
            // 
            this.bt_Add.Image = global::ParamManager.Properties.Resources.Add_16x16;
            this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Add.Location = new System.Drawing.Point(12, 504);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(75, 23);
            this.bt_Add.TabIndex = 1;
            this.bt_Add.Text = "Thêm";
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtNameSearch);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.bntSearch);
            this.groupBox2.Location = new System.Drawing.Point(12, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(766, 52);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tìm kiếm";
            // 
            // txtNameSearch
            // 
            this.txtNameSearch.Location = new System.Drawing.Point(75, 21);
            this.txtNameSearch.Name = "txtNameSearch";
            this.txtNameSearch.Size = new System.Drawing.Size(162, 20);
            this.txtNameSearch.TabIndex = 1;
            this.txtNameSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNameSearch_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Tên mẫu";
            // 
            // bntSearch
            // 
            this.bntSearch.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
            this.bntSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bntSearch.Location = new System.Drawing.Point(243, 18);
            this.bntSearch.Name = "bntSearch";
            this.bntSearch.Size = new System.Drawing.Size(73, 23);
            this.bntSearch.TabIndex = 2;
            this.bntSearch.Text = "&Tìm kiếm";
            this.bntSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bntSearch.UseVisualStyleBackColor = true;
            this.bntSearch.Click += new System.EventHandler(this.bntSearch_Click);
            // 
            // ExamineParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.bt_Close;
            this.ClientSize = new System.Drawing.Size(794, 536);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.bt_Modify);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.bt_Add);
            this.Controls.Add(this.txt_ExamineDiscription);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_ExamineName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_ExamineId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tab_ActMedicine);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lv_ExamineList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExamineParam";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tham số mẫu điều trị";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExamineParam_FormClosing);
            this.Load += new System.EventHandler(this.ExamineParam_Load);
            this.tab_ActMedicine.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ListViewSorter.ExListViewSorter lv_ExamineList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tab_ActMedicine;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private ListViewSorter.ExListViewSorter lv_SearchActlist;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TextBox txt_ExamineName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_ExamineId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private ListViewSorter.ExListViewSorter lv_MedicineList;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Button bt_Add;
        private System.Windows.Forms.Button bt_Delete;
        private System.Windows.Forms.Button bt_Modify;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.CheckBox cb_AllAct;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button bt_SearchAct;
        private ListViewSorter.ExListViewSorter lv_ActList;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_ExamineDiscription;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bt_DeleteActAll;
        private System.Windows.Forms.Button bt_RemoveAct;
        private System.Windows.Forms.Button bt_ChooseAct;
        private System.Windows.Forms.TextBox txt_ActName;
        private System.Windows.Forms.ComboBox cbb_Precription;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button bt_AddNewMedicine;
        private System.Windows.Forms.Button bt_Close;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtNameSearch;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button bntSearch;
    }
}
