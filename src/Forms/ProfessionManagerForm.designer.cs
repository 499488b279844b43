namespace ParamManager.Functions.Forms
{
    partial class ProfessionManagerForm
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lv_Profession = new ListViewSorter.ExListViewSorter();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupProfessionInfor = new System.Windows.Forms.GroupBox();
            this.bt_Check = new System.Windows.Forms.Button();
            this.txt_Description = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ProfessionName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_ProfessionIDCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_Add = new System.Windows.Forms.Button();
            this.bt_Modify = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNameSearch = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.bntSearch = new System.Windows.Forms.Button();
            this.groupProfessionInfor.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_Profession
            // 
            this.lv_Profession.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lv_Profession.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_Profession.FullRowSelect = true;
            this.lv_Profession.HideSelection = false;
            this.lv_Profession.Location = new System.Drawing.Point(4, 76);
            this.lv_Profession.MultiSelect = false;
            this.lv_Profession.Name = "lv_Profession";
            this.lv_Profession.ShowItemToolTips = true;
            this.lv_Profession.Size = new System.Drawing.Size(250, 308);
            this.lv_Profession.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Profession.TabIndex = 0;
            this.lv_Profession.UseCompatibleStateImageBehavior = false;
            this.lv_Profession.View = System.Windows.Forms.View.Details;
            this.lv_Profession.SelectedIndexChanged += new System.EventHandler(this.lv_Profession_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mã";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tên nghề nghiệp";
            this.columnHeader2.Width = 180;
            // 
            // groupProfessionInfor
            // 
            this.groupProfessionInfor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupProfessionInfor.Controls.Add(this.bt_Check);
            this.groupProfessionInfor.Controls.Add(this.txt_Description);
            this.groupProfessionInfor.Controls.Add(this.label3);
            this.groupProfessionInfor.Controls.Add(this.txt_ProfessionName);
            this.groupProfessionInfor.Controls.Add(this.label2);
            this.groupProfessionInfor.Controls.Add(this.txt_ProfessionIDCode);
            this.groupProfessionInfor.Controls.Add(this.label1);
            this.groupProfessionInfor.Location = new System.Drawing.Point(260, 70);
            this.groupProfessionInfor.Name = "groupProfessionInfor";
            this.groupProfessionInfor.Size = new System.Drawing.Size(327, 279);
            this.groupProfessionInfor.TabIndex = 4;
            this.groupProfessionInfor.TabStop = false;
            this.groupProfessionInfor.Text = "Thông tin nghề nghiệp";
            // 
            // bt_Check
            // 
            this.bt_Check.Image = global::ParamManager.Properties.Resources.Ok_16x16;
            this.bt_Check.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Check.Location = new System.Drawing.Point(173, 30);
            this.bt_Check.Name = "bt_Check";
            this.bt_Check.Size = new System.Drawing.Size(75, 23);
            this.bt_Check.TabIndex = 1;
            this.bt_Check.Text = "Kiểm tra";
            this.bt_Check.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Check.UseVisualStyleBackColor = true;
            this.bt_Check.Click += new System.EventHandler(this.bt_Check_Click);
            // 
            // txt_Description
            // 
            this.txt_Description.Location = new System.Drawing.Point(100, 88);
            this.txt_Description.MaxLength = 100;
            this.txt_Description.Multiline = true;
            this.txt_Description.Name = "txt_Description";
            this.txt_Description.Size = new System.Drawing.Size(221, 129);
            this.txt_Description.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Mô tả";
            // 
            // txt_ProfessionName
            // 
            this.txt_ProfessionName.Location = new System.Drawing.Point(100, 58);
            this.txt_ProfessionName.MaxLength = 20;
            this.txt_ProfessionName.Name = "txt_ProfessionName";
            this.txt_ProfessionName.Size = new System.Drawing.Size(221, 20);
            this.txt_ProfessionName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Tên nghề nghiệp";
            // 
            // txt_ProfessionIDCode
            // 
            this.txt_ProfessionIDCode.Location = new System.Drawing.Point(100, 32);
            this.txt_ProfessionIDCode.MaxLength = 4;
            this.txt_ProfessionIDCode.Name = "txt_ProfessionIDCode";
            this.txt_ProfessionIDCode.Size = new System.Drawing.Size(67, 20);
            this.txt_ProfessionIDCode.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mã nghề nghiệp";
            // 
            // bt_Add
            // 
            this.bt_Add.Image = global::ParamManager.Properties.Resources.Add_16x16;
            this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Add.Location = new System.Drawing.Point(4, 393);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(75, 23);
            this.bt_Add.TabIndex = 1;
            this.bt_Add.Text = "Thêm";
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // bt_Modify
            // 
            this.bt_Modify.Image = global::ParamManager.Properties.Resources.Pen_16x16;
            this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Modify.Location = new System.Drawing.Point(85, 393);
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
            this.bt_Delete.Location = new System.Drawing.Point(166, 393);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(75, 23);
            this.bt_Delete.TabIndex = 3;
            this.bt_Delete.Text = "Xóa";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Danh sách nghề nghiệp";
            // 
            // bt_Save
            // 
            this.bt_Save.Image = global::ParamManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save.Location = new System.Drawing.Point(360, 361);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(75, 23);
            this.bt_Save.TabIndex = 5;
            this.bt_Save.Text = "Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Image = global::ParamManager.Properties.Resources.cancel1;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(441, 361);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 6;
            this.bt_Cancel.Text = "Hủy";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Image = global::ParamManager.Properties.Resources.Close_16x16;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(512, 393);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Đóng";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNameSearch);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.bntSearch);
            this.groupBox1.Location = new System.Drawing.Point(4, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(583, 49);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tìm kiếm";
            // 
            // txtNameSearch
            // 
            this.txtNameSearch.Location = new System.Drawing.Point(100, 20);
            this.txtNameSearch.Name = "txtNameSearch";
            this.txtNameSearch.Size = new System.Drawing.Size(150, 20);
            this.txtNameSearch.TabIndex = 1;
            this.txtNameSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNameSearch_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Tên nghề nghiệp";
            // 
            // bntSearch
            // 
            this.bntSearch.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
            this.bntSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bntSearch.Location = new System.Drawing.Point(265, 17);
            this.bntSearch.Name = "bntSearch";
            this.bntSearch.Size = new System.Drawing.Size(73, 23);
            this.bntSearch.TabIndex = 2;
            this.bntSearch.Text = "&Tìm kiếm";
            this.bntSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bntSearch.UseVisualStyleBackColor = true;
            this.bntSearch.Click += new System.EventHandler(this.bntSearch_Click);
            // 
            // ProfessionManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(594, 425);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.bt_Modify);
            this.Controls.Add(this.bt_Add);
            this.Controls.Add(this.groupProfessionInfor);
            this.Controls.Add(this.lv_Profession);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "ProfessionManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Danh mục nghề nghiệp";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProfessionManagerForm_FormClosed);
            this.groupProfessionInfor.ResumeLayout(false);
            this.groupProfessionInfor.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
