using System.Windows.Forms;


namespace ParamManager.Functions.Forms
{
    partial class SystemParamManagerForm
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

        private TabControl tabControl1;
        private TabPage tabPage_DbConfig;
        private Label label7;
        private Button bt_Update;
        private Button bt_Cancel;
        private TabPage tap_Clinic;
        private TextBox txt_Clinic_Fax;
        private Label label17;
        private TextBox txt_Clinic_Phone;
        private Label label16;
        private TextBox txt_Clinic_Address;
        private Label label15;
        private TextBox txt_Clinic_Name;
        private Label label14;
        private Button bt_Ok;
        private global::SupportLibrary.Configurations.DBConfiguration dbConfig;
        private CheckBox checkBox_Backup;
        private GroupBox groupBox_BackupInfo;
        private Label label2;
        private DateTimePicker dtp_Time;
        private Label label1;
        private System.Windows.Forms.ComboBox cbb_Days;
        private Button bt_BackupDir;
        private TextBox txt_Dir;
        private Label label6;
        private Label label19;
        private GroupBox groupBox2;
        private CheckBox chkLog;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tap_Clinic = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.txt_Clinic_Fax = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_Clinic_Phone = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_Clinic_Address = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_Clinic_Name = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage_DbConfig = new System.Windows.Forms.TabPage();
            this.checkBox_Backup = new System.Windows.Forms.CheckBox();
            this.groupBox_BackupInfo = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.bt_BackupDir = new System.Windows.Forms.Button();
            this.txt_Dir = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_Time = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cbb_Days = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dbConfig = new SupportLibrary.Configurations.DBConfiguration();
            this.bt_Update = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Ok = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tap_Clinic.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage_DbConfig.SuspendLayout();
            this.groupBox_BackupInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tap_Clinic);
            this.tabControl1.Controls.Add(this.tabPage_DbConfig);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(460, 308);
            this.tabControl1.TabIndex = 0;
            // 
            // tap_Clinic
            // 
            this.tap_Clinic.Controls.Add(this.groupBox2);
            this.tap_Clinic.Controls.Add(this.txt_Clinic_Fax);
            this.tap_Clinic.Controls.Add(this.label17);
            this.tap_Clinic.Controls.Add(this.txt_Clinic_Phone);
            this.tap_Clinic.Controls.Add(this.label16);
            this.tap_Clinic.Controls.Add(this.txt_Clinic_Address);
            this.tap_Clinic.Controls.Add(this.label15);
            this.tap_Clinic.Controls.Add(this.txt_Clinic_Name);
            this.tap_Clinic.Controls.Add(this.label14);
            this.tap_Clinic.Location = new System.Drawing.Point(4, 22);
            this.tap_Clinic.Name = "tap_Clinic";
            this.tap_Clinic.Size = new System.Drawing.Size(452, 282);
            this.tap_Clinic.TabIndex = 3;
            this.tap_Clinic.Text = "Thông tin phòng khám";
            this.tap_Clinic.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkLog);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(15, 126);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(423, 55);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ghi lại tất cả các thao tác của người sử dụng chương trình Thông báo";
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new System.Drawing.Point(18, 23);
            this.chkLog.Name = "chkLog";
            this.chkLog.Size = new System.Drawing.Size(218, 17);
            this.chkLog.TabIndex = 0;
            this.chkLog.Text = "Ghi lại tất cả thao tác của người sử dụng";
            this.chkLog.UseVisualStyleBackColor = true;
            this.chkLog.CheckedChanged += new System.EventHandler(this.chkLog_CheckedChanged);
            // 
            // txt_Clinic_Fax
            // 
            this.txt_Clinic_Fax.Location = new System.Drawing.Point(100, 95);
            this.txt_Clinic_Fax.Name = "txt_Clinic_Fax";
            this.txt_Clinic_Fax.ReadOnly = true;
            this.txt_Clinic_Fax.Size = new System.Drawing.Size(349, 20);
            this.txt_Clinic_Fax.TabIndex = 3;
            this.txt_Clinic_Fax.TextChanged += new System.EventHandler(this.txt_Cilinic_Fax_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 98);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Fax";
            // 
            // txt_Clinic_Phone
            // 
            this.txt_Clinic_Phone.Location = new System.Drawing.Point(100, 69);
            this.txt_Clinic_Phone.Name = "txt_Clinic_Phone";
            this.txt_Clinic_Phone.ReadOnly = true;
            this.txt_Clinic_Phone.Size = new System.Drawing.Size(349, 20);
            this.txt_Clinic_Phone.TabIndex = 2;
            this.txt_Clinic_Phone.TextChanged += new System.EventHandler(this.txt_Cilinic_Fax_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(3, 72);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Điện thoại";
            // 
            // txt_Clinic_Address
            // 
            this.txt_Clinic_Address.Location = new System.Drawing.Point(100, 43);
            this.txt_Clinic_Address.Name = "txt_Clinic_Address";
            this.txt_Clinic_Address.ReadOnly = true;
            this.txt_Clinic_Address.Size = new System.Drawing.Size(349, 20);
            this.txt_Clinic_Address.TabIndex = 1;
            this.txt_Clinic_Address.TextChanged += new System.EventHandler(this.txt_Cilinic_Fax_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(40, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Địa chỉ";
            // 
            // txt_Clinic_Name
            // 
            this.txt_Clinic_Name.Location = new System.Drawing.Point(100, 17);
            this.txt_Clinic_Name.Name = "txt_Clinic_Name";
            this.txt_Clinic_Name.ReadOnly = true;
            this.txt_Clinic_Name.Size = new System.Drawing.Size(349, 20);
            this.txt_Clinic_Name.TabIndex = 0;
            this.txt_Clinic_Name.TextChanged += new System.EventHandler(this.txt_Cilinic_Fax_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(88, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Tên phòng khám";
            // 
            // tabPage_DbConfig
            // 
            this.tabPage_DbConfig.Controls.Add(this.checkBox_Backup);
            this.tabPage_DbConfig.Controls.Add(this.groupBox_BackupInfo);
            this.tabPage_DbConfig.Controls.Add(this.label7);
            this.tabPage_DbConfig.Controls.Add(this.dbConfig);
            this.tabPage_DbConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPage_DbConfig.Name = "tabPage_DbConfig";
            this.tabPage_DbConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_DbConfig.Size = new System.Drawing.Size(452, 282);
            this.tabPage_DbConfig.TabIndex = 0;
            this.tabPage_DbConfig.Text = "Cơ sở dữ liệu";
            this.tabPage_DbConfig.UseVisualStyleBackColor = true;
            // 
            // checkBox_Backup
            // 
            this.checkBox_Backup.AutoSize = true;
            this.checkBox_Backup.Location = new System.Drawing.Point(38, 136);
            this.checkBox_Backup.Name = "checkBox_Backup";
            this.checkBox_Backup.Size = new System.Drawing.Size(136, 17);
            this.checkBox_Backup.TabIndex = 1;
            this.checkBox_Backup.Text = "Sao lưu dữ liệu tự động";
            this.checkBox_Backup.UseVisualStyleBackColor = true;
            this.checkBox_Backup.CheckedChanged += new System.EventHandler(this.checkBox_Backup_CheckedChanged);
            // 
            // groupBox_BackupInfo
            // 
            this.groupBox_BackupInfo.Controls.Add(this.label19);
            this.groupBox_BackupInfo.Controls.Add(this.bt_BackupDir);
            this.groupBox_BackupInfo.Controls.Add(this.txt_Dir);
            this.groupBox_BackupInfo.Controls.Add(this.label6);
            this.groupBox_BackupInfo.Controls.Add(this.label2);
            this.groupBox_BackupInfo.Controls.Add(this.dtp_Time);
            this.groupBox_BackupInfo.Controls.Add(this.label1);
            this.groupBox_BackupInfo.Controls.Add(this.cbb_Days);
            this.groupBox_BackupInfo.Location = new System.Drawing.Point(19, 136);
            this.groupBox_BackupInfo.Name = "groupBox_BackupInfo";
            this.groupBox_BackupInfo.Size = new System.Drawing.Size(417, 108);
            this.groupBox_BackupInfo.TabIndex = 2;
            this.groupBox_BackupInfo.TabStop = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(168, 30);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(33, 13);
            this.label19.TabIndex = 17;
            this.label19.Text = "ngày.";
            // 
            // bt_BackupDir
            // 
            this.bt_BackupDir.Location = new System.Drawing.Point(336, 74);
            this.bt_BackupDir.Name = "bt_BackupDir";
            this.bt_BackupDir.Size = new System.Drawing.Size(75, 23);
            this.bt_BackupDir.TabIndex = 3;
            this.bt_BackupDir.Text = "Đường dẫn";
            this.bt_BackupDir.UseVisualStyleBackColor = true;
            this.bt_BackupDir.Click += new System.EventHandler(this.bt_BackupDir_Click);
            // 
            // txt_Dir
            // 
            this.txt_Dir.Location = new System.Drawing.Point(9, 76);
            this.txt_Dir.Name = "txt_Dir";
            this.txt_Dir.ReadOnly = true;
            this.txt_Dir.Size = new System.Drawing.Size(321, 20);
            this.txt_Dir.TabIndex = 2;
            this.txt_Dir.TextChanged += new System.EventHandler(this.txt_Dir_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(176, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Thư mục lưu trữ bản sao lưu dữ liệu:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Chu kỳ sao lưu dữ liệu";
            // 
            // dtp_Time
            // 
            this.dtp_Time.CustomFormat = "HH:mm";
            this.dtp_Time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_Time.Location = new System.Drawing.Point(274, 27);
            this.dtp_Time.Name = "dtp_Time";
            this.dtp_Time.ShowUpDown = true;
            this.dtp_Time.Size = new System.Drawing.Size(56, 20);
            this.dtp_Time.TabIndex = 1;
            this.dtp_Time.ValueChanged += new System.EventHandler(this.dtp_Time_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(225, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Vào lúc";
            // 
            // cbb_Days
            // 
            this.cbb_Days.FormattingEnabled = true;
            this.cbb_Days.Location = new System.Drawing.Point(123, 26);
            this.cbb_Days.Name = "cbb_Days";
            this.cbb_Days.Size = new System.Drawing.Size(39, 21);
            this.cbb_Days.TabIndex = 0;
            this.cbb_Days.SelectedIndexChanged += new System.EventHandler(this.cbb_Days_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(333, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Thông tin về cơ sở dữ liệu để đăng nhập cơ sở dữ liệu của hệ thống.";
            // 
            // dbConfig
            // 
            this.dbConfig.DBInfo = null;
            this.dbConfig.DbInfoChanged = false;
            this.dbConfig.Location = new System.Drawing.Point(3, 32);
            this.dbConfig.Name = "dbConfig";
            this.dbConfig.Size = new System.Drawing.Size(446, 124);
            this.dbConfig.TabIndex = 0;
            // 
            // bt_Update
            // 
            this.bt_Update.Image = global::ParamManager.Properties.Resources.Add_16x16;
            this.bt_Update.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Update.Location = new System.Drawing.Point(316, 326);
            this.bt_Update.Name = "bt_Update";
            this.bt_Update.Size = new System.Drawing.Size(75, 23);
            this.bt_Update.TabIndex = 1;
            this.bt_Update.Text = "Cập nhật";
            this.bt_Update.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Update.UseVisualStyleBackColor = true;
            this.bt_Update.Click += new System.EventHandler(this.bt_Update_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Image = global::ParamManager.Properties.Resources.Cancel_16x16;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(397, 326);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 1;
            this.bt_Cancel.Text = "Hủy bỏ";
            this.bt_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Ok
            // 
            this.bt_Ok.Image = global::ParamManager.Properties.Resources.Ok_16x16;
            this.bt_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Ok.Location = new System.Drawing.Point(397, 326);
            this.bt_Ok.Name = "bt_Ok";
            this.bt_Ok.Size = new System.Drawing.Size(75, 23);
            this.bt_Ok.TabIndex = 2;
            this.bt_Ok.Text = "OK";
            this.bt_Ok.UseVisualStyleBackColor = true;
            this.bt_Ok.Click += new System.EventHandler(this.bt_Ok_Click);
            //
            // SystemParamManagerForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.bt_Ok);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Update);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemParamManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Danh mục hệ thống";
            this.Load += new System.EventHandler(this.SystemParamManagerForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tap_Clinic.ResumeLayout(false);
            this.tap_Clinic.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage_DbConfig.ResumeLayout(false);
            this.tabPage_DbConfig.PerformLayout();
            this.groupBox_BackupInfo.ResumeLayout(false);
            this.groupBox_BackupInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
