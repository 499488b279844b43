/*
 * Shows and edits system settings: read-only clinic details, the database connection held by the
 * embedded dbConfig control, the automatic backup schedule, and a switch for logging user actions.
 * LoadData fills every control while isloading is true, so the change events it triggers mark
 * nothing as edited. After that, user edits set the change flags and swap the OK button for Update
 * and Cancel. Update checks the backup and database input first, writes only the backup and
 * database settings that changed, always writes the logging setting, then returns to the OK state.
 * Cancel reruns LoadData to drop unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SupportLibrary.Forms;
using BaseImplementModule.Commons.Forms;
using System.IO;
using ConfigSupport;
using ParamManager.Commons;
namespace ParamManager.Functions.Forms
{
    public partial class SystemParamManagerForm : BaseDialog
    {
        // bien kiem tra su thay doi cua thong tin phong kham 
        bool ClinicChanged = false;
        /// <summary>
        /// Set by the backup checkbox, day list, time picker and folder box once loading is over;
        /// Update rewrites BACKUP_INFO only while this is true.
        /// </summary>
        bool backupinfoChanged = false;
        bool InforWarningApplointChange = false;
        /// <summary>
        /// True for the whole of LoadData so that handlers fired by filling the controls return
        /// early instead of marking edits or showing the Update buttons.
        /// </summary>
        bool isloading = true;
        /// <summary>
        /// Set by the admin e-mail handler and cleared at the end of LoadData; Update does not read
        /// it.
        /// </summary>
        bool SysInfoChanged = false;
        public SystemParamManagerForm()
        {
            InitializeComponent();
            this.FunctionID = Constants.SYSTEM_PARAM_MANAGER_ID;
        }

        /// <summary>
        /// Refills the whole screen from stored settings, and Cancel also calls it to throw away
        /// edits. The order matters: the day list must be filled before LoadbackupInfo sets its
        /// text, and the flags are cleared only at the end because loading itself raises
        /// CheckedChanged, ValueChanged and TextChanged events.
        /// </summary>
        public override void LoadData()
        {
            isloading = true;
            // Setting SelectedIndex here raises SelectedIndexChanged, which is ignored because
            // isloading is already true.
            InitCbbDays();
            ISevicesLib.Factories.AbstractServiceFactory factory = ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IParamServices paramService = factory.CreateParamServices();
            LoadClinicData(paramService);
            LoadDatabaseInfo();
            LoadWarrantyLogInfo();
            LoadSysInfo(paramService);
            // Starts in the OK state: OK shown, Update and Cancel hidden.
            EnableUpdate(false);

            dbConfig.OnDbInfoChanged += new EventHandler(dbConfig_OnDbInfoChanged);            

            LoadbackupInfo();
            SysInfoChanged = false;
            backupinfoChanged = false;
            // Clears the flag kept inside dbConfig, so values that dbConfig.ShowDBInfo put on
            // screen are not counted as user edits.
            DBChanged = false;
            isloading = false;
        }
        /// <summary>
        /// Without a saved BACKUP_INFO, backup is shown off with its group disabled and a suggested
        /// folder; with one, it shows the saved period, time and folder.
        /// </summary>
        public void LoadbackupInfo()
        {
            Entities.Commons.BackupInfo bacInfo = ConfigManager.getConfiguration().getConfig("BACKUP_INFO") as Entities.Commons.BackupInfo;
            if (bacInfo == null)
            {
                this.checkBox_Backup.Checked = false;
                this.groupBox_BackupInfo.Enabled = false;
                
                FileInfo file= new FileInfo(Application.ExecutablePath);
                // For a program at C:\App\x.exe this proposes C:\App\Backup.
                this.txt_Dir.Text = file.Directory.FullName +"\\Backup";
             
            }
            else
            {
                this.checkBox_Backup.Checked = true;
                this.cbb_Days.Text = bacInfo.DaySwap.ToString();
                // Builds today's midnight plus the saved hour and minute, because the picker needs
                // a full date; Hour 2 and Minute 30 give 02:30 today, and the picker shows only
                // HH:mm.
                DateTime time = DateTime.Now;
                time = time.Date;
                time = time.AddHours(bacInfo.Hour);
                time = time.AddMinutes(bacInfo.Minute);
                this.dtp_Time.Value = time;
                this.txt_Dir.Text = bacInfo.Dir;
            }
        }

        /// <summary>
        /// dbConfig raises this when its fields change; during loading it is ignored.
        /// </summary>
        void dbConfig_OnDbInfoChanged(object sender, EventArgs e)
        {
            if (isloading) return;
            EnableUpdate(true);
        }
        #region Clinic

        /// <summary>
        /// lay thong tin ve phong kham
        /// </summary>
        public void LoadClinicData(ISevicesLib.IParamServices paramService)
        {
            // Clinic details come from the shared environment values, not from the service passed
            // in; when none are set, the boxes keep their current text.
            CommonVariables.ClinicInfoEntity enti =    CommonVariables.EnvironmentVars.getClinicInfo();

            if (enti != null)
                ShowClinicInfo(enti);
        }
        /// <summary>
        /// xoa thong tin phong kham
        /// </summary>
        public void ClearClinicInfo()
        {
            this.txt_Clinic_Fax.Text = "";
            this.txt_Clinic_Address.Text = "";
            this.txt_Clinic_Name.Text = "";
            this.txt_Clinic_Phone.Text = "";
        }
        /// <summary>
        /// hien thi thong tin phong kham
        /// </summary>
        /// <param name="clinicEntity"></param>
        public void ShowClinicInfo(CommonVariables.ClinicInfoEntity clinicEntity)
        {
            // A null entity leaves the boxes unchanged instead of clearing them.
            if (clinicEntity == null) return;
            this.txt_Clinic_Fax.Text = clinicEntity.Fax;
            this.txt_Clinic_Address.Text = clinicEntity.Address;
            this.txt_Clinic_Name.Text = clinicEntity.ClinicName;
            this.txt_Clinic_Phone.Text = clinicEntity.PhoneNumber;
        }
        /// <summary>
        /// luu thong tin phong kham vao co so du lieu
        /// </summary>
        /// <param name="clinicEntity"></param>
        public void SaveClinic(ISevicesLib.IParamServices paramService, Entities.SystemInfoEntities.ClinicEntity clinicEntity)
        {
            Entities.ConfigurationEntity configEnti = paramService.SelectConfigurationByName("CLINIC_INFO");
            if (configEnti != null)
            {
                configEnti.ConfigurationValue = clinicEntity.ToString();
                paramService.UpdateConfiguration(configEnti);
            }
            else
            {
                configEnti = new Entities.ConfigurationEntity();
                configEnti.ConfigurationName = "CLINIC_INFO";
                configEnti.ConfigurationValue = clinicEntity.ToString();
                paramService.InsertConfiguration(configEnti);
            }
        }
        #endregion

        private void txt_Cilinic_Fax_TextChanged(object sender, EventArgs e)
        {
            if (this.isloading)
            {
                return;
            }
        }
        /// <summary>
        /// lay thong tin phong kham tu man hinh
        /// </summary>
        /// <returns></returns>
        public Entities.SystemInfoEntities.ClinicEntity getClinicFromUI()
        {
            // Each field is trimmed, so text with only spaces becomes an empty string.
            Entities.SystemInfoEntities.ClinicEntity clinicEntity = new Entities.SystemInfoEntities.ClinicEntity();
            clinicEntity.Address = this.txt_Clinic_Address.Text.Trim();
            clinicEntity.Fax = this.txt_Clinic_Fax.Text.Trim();
            clinicEntity.Name = this.txt_Clinic_Name.Text.Trim();
            clinicEntity.Phone = this.txt_Clinic_Phone.Text.Trim();

            return clinicEntity;
        }
        /// <summary>
        /// lay thong tin lich su thao tac cua may
        /// </summary>
        public void LoadWarrantyLogInfo()
        {
            
            // Logging counts as on only when a WARRANTY_LOG_INFO entry exists in the local
            // configuration; its content is not checked.
            Entities.Commons.WarrantyLogInfo warrantyLogEntity = ConfigManager.getConfiguration().getConfig("WARRANTY_LOG_INFO") as Entities.Commons.WarrantyLogInfo;

            if (warrantyLogEntity != null)
            {
                ShowWarrantyLogInfo(warrantyLogEntity);
            }
            else
                chkLog.Checked = false;
        }
        /// <summary>
        /// hien thi thong tin lich su thao tac cua may
        /// </summary>
        /// <param name="WarrantyLogInfoEntity"></param>
        public void ShowWarrantyLogInfo(Entities.Commons.WarrantyLogInfo WarrantyLogInfoEntity)
        {
            if (WarrantyLogInfoEntity == null)
            {
                chkLog.Checked = false;
            }
            else
                chkLog.Checked = true;
        }
        /// <summary>
        /// lay thing tin co co du lieu
        /// </summary>
        public void LoadDatabaseInfo()
        {
            // Database details are read from the local configuration under DB_INFO; when the entry
            // is missing, the dbConfig fields are cleared.
            Entities.SystemInfoEntities.DBInfoEntity dbEntity = ConfigManager.getConfiguration().getConfig("DB_INFO") as Entities.SystemInfoEntities.DBInfoEntity;

            if (dbEntity != null)
            {
                ShowDBInfo(dbEntity);
            }
            else
                ClearDBInfo();
        }
        /// <summary>
        /// clear du lieu co so dua lieu
        /// </summary>
        public void ClearDBInfo()
        {
            dbConfig.ClearDBInfo();
        }
        /// <summary>
        /// hien thi thong tin co so du lieu
        /// </summary>
        /// <param name="dbEntity"></param>
        public void ShowDBInfo(Entities.SystemInfoEntities.DBInfoEntity dbEntity)
        {
            if (dbEntity == null)
            {
                return;
            }
            dbConfig.ShowDBInfo(dbEntity);
        }
        /// <summary>
        /// luu thong tin co so du lieu
        /// </summary>
        /// <param name="entity"></param>
        public void SaveDBInfor(Entities.SystemInfoEntities.DBInfoEntity entity)
        {
            DialogResult dg = dbConfig.SaveConfig(entity);
            if (dg == DialogResult.Ignore)
            {
                dg = ExMessageBox.Show(Constants.QUESTION_RESTAST_APP, "Xác nhận", MessageBoxButtons.YesNo);
                if (dg != DialogResult.Yes) return;

                try
                {
                    // If stopping chat throws, the catch still restarts, so a chat failure cannot
                    // block the restart.
                    Module.Mainframe.StopChat();
                    System.Windows.Forms.Application.Restart();
                }
                catch
                {
                    System.Windows.Forms.Application.Restart();
                }
            }
            else
            {
                LoadDatabaseInfo(); // load thong tin database vao man hinh
            }
        }


        /// <summary>
        /// Marks a database edit visible by showing Update; the flag itself lives in dbConfig.
        /// </summary>
        private void txt_DBPass_TextChanged(object sender, EventArgs e)
        {
            if (isloading) return;
            EnableUpdate(true);
        }


        /// <summary>
        /// load thong tin he thong
        /// </summary>
        /// <param name="paramService"></param>
        public void LoadSysInfo(ISevicesLib.IParamServices paramService)
        {
            // The SYSTEM_INFO row is parsed with SystemInfoEntity.Convert, and nothing is shown
            // when the row is missing or parsing gives null.
            Entities.ConfigurationEntity configEntity = paramService.SelectConfigurationByName("SYSTEM_INFO");
            if (configEntity != null)
            {
                Entities.SystemInfoEntities.SystemInfoEntity sysEntity = Entities.SystemInfoEntities.SystemInfoEntity.Convert(configEntity.ConfigurationValue);
                if (sysEntity != null)
                {
                    this.ShowSysInfo(sysEntity);
                }
            }
        }
        /// <summary>
        /// hien thi thong tin he thong
        /// </summary>
        public void ShowSysInfo(Entities.SystemInfoEntities.SystemInfoEntity sysEntity)
        {
            if (sysEntity == null)
            {
                this.ClearDBInfo();
            }
        }
        /// <summary>
        /// luu thong tin he thong
        /// </summary>
        /// <param name="paramService"></param>
        /// <param name="sysEntity"></param>
        public void SaveSysInfor(ISevicesLib.IParamServices paramService, Entities.SystemInfoEntities.SystemInfoEntity sysEntity)
        {
            try
            {
                Entities.ConfigurationEntity configEntity = paramService.SelectConfigurationByName("SYSTEM_INFO");
                if (configEntity != null)
                {
                    configEntity.ConfigurationValue = sysEntity.ToString();
                    paramService.UpdateConfiguration(configEntity);
                }
                else
                {
                    configEntity = new Entities.ConfigurationEntity();
                    configEntity.ConfigurationName = "SYSTEM_INFO";
                    configEntity.ConfigurationValue = sysEntity.ToString();
                    paramService.InsertConfiguration(configEntity);
                }
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Both checks run before anything is written, so a missing backup folder or invalid
        /// database input aborts the whole update with nothing saved.
        /// </summary>
        private void bt_Update_Click(object sender, EventArgs e)
        {
            ISevicesLib.Factories.AbstractServiceFactory factory = ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IParamServices paramService = factory.CreateParamServices();
            Entities.ConfigurationEntity configEntity = null;

            Entities.Commons.BackupInfo backupInfo = getBackupInfo();
            // Null only when backup is on and the folder is empty; getBackupInfo has already shown
            // the message.
            if (backupInfo == null) return;

            Entities.SystemInfoEntities.DBInfoEntity dbEntity = dbConfig.getDBInfoFromUI();
            if (dbEntity == null) return;

            if (this.backupinfoChanged)
            {
                ConfigManager config = ConfigManager.getConfiguration();
                // The record of the last backup is removed whenever the backup settings change, so
                // the next run is timed from the new settings.
                config.Remove("LAST_BACKUP_INFO");
                config.Save();
                SaveBackupInfo(backupInfo);
                // Called after any backup change, including turning backup off.
                SupportLibrary.BackupData.BackupManager.getBackupManager().Enable(true);
            }
           
            if (this.DBChanged)
            {
                SaveDBInfor(dbEntity);
            }

            // Logging is saved on every Update, changed or not; saving an unchecked state removes
            // the entry.
            Entities.Commons.WarrantyLogInfo WarrantyLogInfo = getWarrantyLogInfo();
            

            SaveWarrantyLogInfo(WarrantyLogInfo);


            // Returns the buttons to OK and clears the change flags, so a later Update saves only
            // what changed after this one; a failed database save inside the calls above is not
            // seen here.
            backupinfoChanged = false;
            DBChanged = false;
            EnableUpdate(false);
        }

        private void txt_SysAdminEmail_TextChanged(object sender, EventArgs e)
        {
            if (this.isloading)
            {
                return;
            }
            this.SysInfoChanged = true;
            this.EnableUpdate(true);
        }
        /// <summary>
        /// cho phep cap nhat du lieu
        /// </summary>
        public void EnableUpdate(bool enable)
        {
            this.bt_Cancel.Visible = enable;
            this.bt_Update.Visible = enable;
            this.bt_Ok.Visible = !enable;
        }

        private void bt_Ok_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Discards edits by reloading every setting from storage, which also hides Update and
        /// Cancel.
        /// </summary>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            LoadData();
        }



        private void checkBox_Backup_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the backup group usable only while automatic backup is on.
            groupBox_BackupInfo.Enabled = checkBox_Backup.Checked;
            changedBacupInfo();
        }
        /// <summary>
        /// Shared by every backup control; it does nothing during loading.
        /// </summary>
        private void changedBacupInfo()
        {
            if (isloading) return;
            backupinfoChanged = true;
            EnableUpdate(true);
        }

        private void cbb_Days_SelectedIndexChanged(object sender, EventArgs e)
        {
            changedBacupInfo();
        }

        private void dtp_Time_ValueChanged(object sender, EventArgs e)
        {
            changedBacupInfo();
        }

        /// <summary>
        /// Returns an empty BackupInfo when backup is off, so Update can go on and SaveBackupInfo
        /// removes the entry. Returns null only when backup is on and the folder is blank.
        /// </summary>
        private Entities.Commons.BackupInfo getBackupInfo()
        {
            if (!this.checkBox_Backup.Checked)
            {
                return new Entities.Commons.BackupInfo();
            }

            if (this.txt_Dir.Text.Trim() == "")
            {
                ExMessageBox.Show("Hãy chọn đường dẫn thư mục lưu dữ liệu backup!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }


            Entities.Commons.BackupInfo backupInfo = new Entities.Commons.BackupInfo();
                 
            backupInfo.Dir = txt_Dir.Text.Trim();
            // The list is drop-down only and filled with 1 to 30, so with an item selected the
            // text parses to a whole number in that range.
            backupInfo.DaySwap = int.Parse(cbb_Days.Text);
            // Only the hour and minute of the picker are kept; the date part is dropped.
            backupInfo.Hour = dtp_Time.Value.Hour;
            backupInfo.Minute = dtp_Time.Value.Minute;

            return backupInfo;
        }
        /// <summary>
        /// Never returns null; when logging is off it returns an empty object, which
        /// SaveWarrantyLogInfo turns into a removal.
        /// </summary>
        private Entities.Commons.WarrantyLogInfo getWarrantyLogInfo()
        {
            if (!this.chkLog.Checked)
            {
                return new Entities.Commons.WarrantyLogInfo();
            }

            Entities.Commons.WarrantyLogInfo WarrantyLogInfoEntity = new Entities.Commons.WarrantyLogInfo();

            WarrantyLogInfoEntity.isWarrantyLog = "1";
            return WarrantyLogInfoEntity;
        }
        /// <summary>
        /// The checkbox decides between removing and storing BACKUP_INFO, whatever the entity
        /// holds; each branch saves the configuration at once.
        /// </summary>
        public void SaveBackupInfo(Entities.Commons.BackupInfo entity)
        {
            if (entity == null) return;
            ConfigManager config = ConfigManager.getConfiguration();

            if (!this.checkBox_Backup.Checked)
            {
                config.Remove("BACKUP_INFO");
                config.Save();
            }
            else
            {
                config.AddConfig("BACKUP_INFO", entity);
                config.Save();
            }

        }

        /// <summary>
        /// Like SaveBackupInfo, the logging checkbox decides whether WARRANTY_LOG_INFO is removed
        /// or stored, and the configuration is saved at once.
        /// </summary>
        public void SaveWarrantyLogInfo(Entities.Commons.WarrantyLogInfo entity)
        {
            if (entity == null) return;
            ConfigManager config = ConfigManager.getConfiguration();



            if (!this.chkLog.Checked)
            {
                config.Remove("WARRANTY_LOG_INFO");
                config.Save();
            }
            else
            {
                config.AddConfig("WARRANTY_LOG_INFO", entity);
                config.Save();
            }

        }

        /// <summary>
        /// Chooses the folder the dialog opens in. Without saved backup settings it uses the Backup
        /// folder next to the program and creates it if missing. With saved settings it uses the
        /// saved folder if it exists, otherwise the Backup folder next to the program if that
        /// exists, otherwise the program's own folder.
        /// </summary>
        private void bt_BackupDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            Entities.Commons.BackupInfo bacInfo = ConfigManager.getConfiguration().getConfig("BACKUP_INFO") as Entities.Commons.BackupInfo;
            if (bacInfo == null)
            {
                FileInfo file= new FileInfo(Application.ExecutablePath);
                string folderPath = file.Directory.FullName;
                DirectoryInfo dir = new DirectoryInfo(folderPath +"\\Backup");

                if (!dir.Exists)
                {
                    Directory.CreateDirectory(dir.FullName);
                }
                
                folderPath = dir.FullName;

                dialog.SelectedPath = folderPath;
            }
            else
            {
                DirectoryInfo dir = new DirectoryInfo(bacInfo.Dir);
                if (dir.Exists)
                {
                    dialog.SelectedPath = dir.FullName;
                }
                else
                {
                    FileInfo file = new FileInfo(Application.ExecutablePath);
                    dir =  file.Directory;
                    string folderPath = dir.FullName;
                    dir = new DirectoryInfo(folderPath + "\\Backup");

                    if (dir.Exists)
                    {
                        folderPath = dir.FullName;
                    }

                    dialog.SelectedPath = folderPath;
                }
            }

            DialogResult dg = dialog.ShowDialog();
            if (dg == DialogResult.OK)
            {
                // Writing the chosen path fires txt_Dir_TextChanged, which marks the backup
                // settings as changed.
                txt_Dir.Text = dialog.SelectedPath;
            }
            dialog.Dispose();
        }

        private void SystemParamManagerForm_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Fills the period list with the strings 1 to 30 and selects 1. Drop-down-only style stops
        /// free text, so getBackupInfo can parse the value.
        /// </summary>
        private void InitCbbDays()
        {
            this.cbb_Days.Items.Clear();
            cbb_Days.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 1; i <= 30; i++)
            {
                cbb_Days.Items.Add(i.ToString());
            }

            cbb_Days.SelectedIndex = 0;
        }

        /// <summary>
        /// Re-syncs the group's enabled state with the checkbox and marks a backup edit, except
        /// during loading.
        /// </summary>
        private void txt_Dir_TextChanged(object sender, EventArgs e)
        {
            groupBox_BackupInfo.Enabled = checkBox_Backup.Checked;
            changedBacupInfo();
        }

        private void chkLog_CheckedChanged(object sender, EventArgs e)
        {
            // Shows Update without setting a flag, because Update saves the logging choice on
            // every call anyway.
            if (isloading) return;
            EnableUpdate(true);
        }

        /// <summary>
        /// Reads and writes the change flag kept by dbConfig, so database edits are tracked inside
        /// that control and only read or reset here.
        /// </summary>
        public bool DBChanged
        {
            get { return this.dbConfig.DbInfoChanged; }
            set { this.dbConfig.DbInfoChanged = value; }
        }
    }
}
