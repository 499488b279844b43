using System;
using System.Collections;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;


using BaseImplementModule.Commons.Forms;
using ISevicesLib;
using Entities;
using ISevicesLib.Factories;
using ParamManager.Properties;
using SupportLibrary.Forms;
using Translator;
using ParamManager.Commons;


namespace ParamManager.Functions.Forms
{
    public partial class ProfessionManagerForm : BaseDialog
    {
        private ListViewSorter.ExListViewSorter lv_Profession;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private GroupBox groupProfessionInfor;
        private TextBox txt_ProfessionName;
        private Label label2;
        private TextBox txt_ProfessionIDCode;
        private Label label1;
        private Button bt_Add;
        private Button bt_Modify;
        private Button bt_Delete;
        private TextBox txt_Description;
        private Label label3;
        private Label label4;
        private Button bt_Save;
        private Button bt_Cancel;
        private Button button1;
        private GroupBox groupBox1;
        private TextBox txtNameSearch;
        private Label label7;
        private Button bntSearch;
        private Button bt_Check;

        public ProfessionManagerForm()
        {
            InitializeComponent();
            this.FunctionID = Constants.PROFESSION_FUNCTION_ID;
        }
         
        // biến dùng để phân biệt được insert hay update
        private bool isUpdate = false;
        // biến dùng để lưu nghề nghiệp đang được sửa
        private ProfessionEntity pf_entity = null;
        // biến dùng để lưu trữ tạm các đối tượng professlist
        private IList<ProfessionEntity> p_list = new List<ProfessionEntity>();

        public void setting()
        {
            lv_Profession.setColumnStyle(0, ListViewSorter.HeaderStyles.sortText);
            lv_Profession.setColumnStyle(1, ListViewSorter.HeaderStyles.sortText);
        }

        /// <summary>
        /// Hàm khởi tạo các kết nối sự kiện với module
        /// </summary>
        public override void connectHandler()
        {
            setting();
            this.Monitor.OnInsertProfession += new Monitors.Handlers.ChangeEntityEventHandler(this.Monitor_OnInsertProfession);
            this.Monitor.OnUpdateProfession += new Monitors.Handlers.ChangeEntityEventHandler(this.Monitor_OnUpdateProfession);
            this.Monitor.OnDeleteProfession += new Monitors.Handlers.ChangeEntityEventHandler(this.Monitor_OnDeleteProfession);
            // The Monitor handlers are attached before the base handler setup runs.
            base.connectHandler();
            this.lv_Profession.ColumnReordered += new ColumnReorderedEventHandler(lv_Profession_ColumnReordered);
        }

        /// <summary>
        /// Provides data for the System.Windows.Forms.ListView.ColumnReordered event.
        /// </summary>
        /// <param name="sender">lv_Profession</param>
        /// <param name="e">Provides data for the System.Windows.Forms.ListView.ColumnReordered event.</param>
        private void lv_Profession_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {

        }

        /// <summary>
        ///  load dữ liệu từ lên form
        /// </summary>
        public override void LoadData()
        {
            // Starts in browse mode. For a read-only form every action button is disabled
            // afterwards, overriding what EnableControls just set.
            EnableControls(false);
            if (this.IsReadOnly)
            {
                this.bt_Add.Enabled = false;
                this.bt_Cancel.Enabled = false;
                this.bt_Check.Enabled = false;
                this.bt_Delete.Enabled = false;
                this.bt_Modify.Enabled = false;
                this.bt_Save.Enabled = false;
            }
            ProfessionList();
            LoadProfessions(0);
            LoadProfessionInfor();
            // Sorts again after the rows are reloaded, using the column styles set in setting().
            lv_Profession.ReSort();
        }

        /// <summary>
        /// hàm xử lý sự kiện insert
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_OnInsertProfession(Monitors.Events.DataChangedEvent e)
        {
            // Reloads from the service and selects the entity carried in the event, so changes
            // saved on other screens appear here too.
            ProfessionList();
            ProfessionEntity changedProfession = e.Entity as ProfessionEntity;
            LoadProfessions(changedProfession.Id);
        }

        /// <summary>
        /// hàm sử lý sự kiện update
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_OnUpdateProfession(Monitors.Events.DataChangedEvent e)
        {
            ProfessionList();
            ProfessionEntity changedProfession = e.Entity as ProfessionEntity;
            LoadProfessions(changedProfession.Id);
        }

        /// <summary>
        /// hàm xử lý sự kiện xóa dữ liệu
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_OnDeleteProfession(Monitors.Events.DataChangedEvent e)
        {
            ProfessionList();
            // An empty list after the delete means nothing can be selected, so the edit fields are
            // cleared by hand; LoadProfessions(0) then only empties the list view.
            if (p_list.Count > 0)
            {
                ProfessionEntity deletedProfession = e.Entity as ProfessionEntity;
                // Picks the nearest remaining Id below the deleted one, so the selection lands on
                // the entry just before it. It assumes the list is ordered by ascending Id; it
                // stops at the first Id not smaller than the deleted one. Example: Ids 3, 7, 12
                // remain and 9 was deleted, so smallestGap starts at 9-3=6, then 9-7=2 wins, and the
                // loop stops at 12, selecting 7. When every remaining Id is larger, idToSelect
                // stays at the first entry.
                int smallestGap = deletedProfession.Id - p_list[0].Id;  
                int idToSelect = p_list[0].Id;
                for (int i = 0; i < p_list.Count; i++)
                {
                    if (p_list[i].Id >= deletedProfession.Id)
                    {
                        break;
                    }

                    if ((deletedProfession.Id - p_list[i].Id) < smallestGap)
                    {
                        smallestGap = (deletedProfession.Id - p_list[i].Id);
                        idToSelect = p_list[i].Id;
                    }
                }
                LoadProfessions(idToSelect);
            }
            else
            {
                this.txt_Description.Text = "";
                this.txt_ProfessionIDCode.Text = "";
                this.txt_ProfessionName.Text = "";
                LoadProfessions(0);
            }
        }


        /// <summary>
        /// hàm sử lý lấy về danh sách profession
        /// </summary>
        private IList<ProfessionEntity> ProfessionList()
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices serviceProfessions = factory.CreateParamServices();
            try
            {
                p_list = serviceProfessions.SelectAllProfession();
                return p_list;
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // On any failure the error is shown and an empty list is returned. p_list keeps its
            // earlier contents, because it is only assigned when the call succeeds.
            return new List<ProfessionEntity>();
        }

        /// <summary>
        ///  load toàn bộ danh sách các nghề nghiệp
        /// </summary>
        public void LoadProfessions(int id)
        {
            this.lv_Profession.Items.Clear();
            // Builds rows from the cached p_list and does not call the service, so ProfessionList
            // must run first for fresh data.
            IList<ProfessionEntity> arrProfessions = p_list;
            ListViewItem item = null;
            ProfessionEntity p = null;
            for (int i = 0; i < arrProfessions.Count; ++i)
            {
                p = arrProfessions[i];
                item = new ListViewItem(new string[] { p.ProfessionIDCode, p.ProfessionName });
                item.Tag = p;
                this.lv_Profession.Items.Add(item);
                // An id of 0 selects nothing here, so the first row is chosen below instead.
                if (id != 0 && id == p.Id)
                    item.Selected = true;
            }
            // nếu như danh sách các nghề nghiệp có item nào hay không
            if (this.lv_Profession.Items.Count > 0)
            {
                //trong danh sách các item có cái nào được lựa chọn không.
                if (this.lv_Profession.SelectedItems.Count <= 0)
                {
                    //nếu không thì mặc định index =0
                    this.lv_Profession.Items[0].Selected = true;
                }
            }          
        }

        /// <summary>
        /// load thông tin của nghề nghiệp
        /// </summary>
        public void LoadProfessionInfor()
        {
            ProfessionEntity p = null;
            // With no rows there is no entity to show, and the edit fields keep whatever text they
            // had.
            if (this.lv_Profession.Items.Count == 0) 
                return;
            if (this.lv_Profession.SelectedItems.Count > 0)
            {
                p = this.lv_Profession.SelectedItems[0].Tag as ProfessionEntity;
            }
            else
            {
                p = this.lv_Profession.Items[0].Tag as ProfessionEntity;
            }
            this.txt_ProfessionIDCode.Text = p.ProfessionIDCode;
            this.txt_ProfessionName.Text = p.ProfessionName;
            this.txt_Description.Text = p.Description;
        }

        /// <summary>
        /// hàm xác định khi load control là trạng thái nào.
        /// </summary>
        /// <param name="enable"></param>
        public void EnableControls(bool enable)
        {
            // true means editing: the fields become writable and Check, Save and Cancel are shown,
            // while Add, Modify, Delete and the list are locked. false is the reverse.
            bt_Add.Enabled = !enable;
            bt_Modify.Enabled = !enable;
            bt_Delete.Enabled = !enable;
            bt_Check.Enabled = enable;
            bt_Check.Visible = enable;
            bt_Cancel.Enabled = enable;
            bt_Cancel.Visible = enable;
            bt_Save.Enabled = enable;
            bt_Save.Visible = enable;
            lv_Profession.Enabled = !enable;
            this.txt_ProfessionIDCode.ReadOnly = !enable;
            this.txt_ProfessionName.ReadOnly = !enable;
            this.txt_Description.ReadOnly = !enable;
        }
        
        public bool TestProfessionIDCode(string ProfessionIDCode)
        {
            bool isDuplicate = false;
            string strOldProfessionIDCode = "";
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices paramServices = factory.CreateParamServices();
            ProfessionEntity professionEntity = new ProfessionEntity();

            // With no occupation loaded at all, false is returned before the service is asked. The
            // cached full list is tested, not the list view, which a search can leave empty.
            if (this.p_list.Count == 0)
                return isDuplicate;
            if (this.lv_Profession.SelectedItems.Count > 0)
            {
                professionEntity = this.lv_Profession.SelectedItems[0].Tag as ProfessionEntity;
                strOldProfessionIDCode = professionEntity.ProfessionIDCode;
            }
            //Khi sua ma nghe nghiep.
            IList<ProfessionEntity> arrList = paramServices.SelectAllProfession();
            // When editing, a match on the entry's own current code is ignored, so saving without
            // changing the code is not reported as a duplicate. The comparison ignores case, so
            // "ab" and "AB" count as the same code.
            if (this.isUpdate)
            {
                for (int i = 0; i < arrList.Count; i++)
                {
                    if ((arrList[i].ProfessionIDCode.ToLower() == ProfessionIDCode.ToLower()) &&
                        (arrList[i].ProfessionIDCode.ToLower() != strOldProfessionIDCode.ToLower())
                        )
                    {
                        isDuplicate = true;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < arrList.Count; i++)
                {
                    if (arrList[i].ProfessionIDCode.ToLower() == ProfessionIDCode.ToLower())
                    {
                        isDuplicate = true;
                        break;
                    }
                }
            }
            return isDuplicate;
        }

        /// <summary>
        ///  hàm xử lý việc thêm mới hay update đối tượng xuống csdl
        /// </summary>
        /// <returns>false when the service call failed and its error was shown</returns>
        public bool InsertOrUpdateProfession()
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices paramServices = factory.CreateParamServices();
            ProfessionEntity professionEntity = null;
            try
            {
                if (this.isUpdate)
                {
                    // A new entity with pf_entity's Id is sent, so the row's cached entity only
                    // changes when the update notification reloads the list.
                    professionEntity = new ProfessionEntity();
                    professionEntity.Id = pf_entity.Id;
                    professionEntity.ProfessionIDCode = this.txt_ProfessionIDCode.Text;
                    professionEntity.ProfessionName = this.txt_ProfessionName.Text;
                    professionEntity.Description = this.txt_Description.Text;
                    paramServices.UpdateProfession(professionEntity);
                    SetDirty(true);
                }
                else
                {
                    professionEntity = new ProfessionEntity();
                    professionEntity.Description = this.txt_Description.Text;
                    professionEntity.ProfessionName = this.txt_ProfessionName.Text;
                    professionEntity.ProfessionIDCode = this.txt_ProfessionIDCode.Text;
                    paramServices.InsertProfession(professionEntity);
                    SetDirty(true);
                }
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
        /// hàm xử lý xác định khóa ngoại
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool TestProfessionIDInPatient(ProfessionEntity entity)
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = factory.CreateBusinessServices();
            bool isInUse = false;
            try
            {
                // Loads every patient and scans them in memory; patients with no occupation set
                // are skipped. If the patients cannot be loaded, the error is shown and the
                // occupation counts as in use, so it is not deleted.
                IList<PatientEntity> arrList = businessServices.SelectAllPatient(true);
                for (int i = 0; i < arrList.Count; ++i)
                {
                    if (arrList[i].Profession != null)
                    {
                        if (arrList[i].Profession.Id == entity.Id)
                        {
                            isInUse = true;
                            break;
                        }
                    }
                }
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isInUse = true;
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isInUse = true;
            }
            return isInUse;
        
        }

        /// <summary>
        /// hàm sử lý việc xóa đối tượng
        /// </summary>
        /// <returns>true only when the occupation was deleted</returns>
        public bool DeleteProfession()
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices paramServices = factory.CreateParamServices();
            if (this.lv_Profession.SelectedItems.Count <= 0)
            {
                ExMessageBox.Show("Bạn hãy chọn nghề nghiệp cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            try
            {
                ProfessionEntity deleteProfession = this.lv_Profession.SelectedItems[0].Tag as ProfessionEntity;
                DialogResult dialogResult = ExMessageBox.Show("Bạn có chắc là xóa nghề nghiệp này?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    // Deletion is refused while any patient still refers to this occupation by Id.
                    // The confirmation is asked first, so the patient lookup only runs after the
                    // user says Yes.
                    if (TestProfessionIDInPatient(deleteProfession))
                    {
                        ExMessageBox.Show("Nghề nghiệp này không thể xóa vì có bệnh nhân thuộc nhóm này!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);    
                    }
                    else
                    {
                        paramServices.DeleteProfession(deleteProfession);
                        SetDirty(true);
                        return true;
                    }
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
        /// hàm kiểm tra tính đúng đắn đối tượng insert/update
        /// </summary>
        /// <returns></returns>
        public bool CheckDataInput()
        {
            bool isValid = false;
            // Checks run in this order: empty code, duplicate code, empty name. The first failure
            // shows a message, moves focus to that field and returns false. Only the exact empty
            // string is rejected, so a code of spaces passes.
            if (txt_ProfessionIDCode.Text == "")
            {
                ExMessageBox.Show("Bạn hãy nhập mã nghề nghiệp!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txt_ProfessionIDCode.Focus();
                return isValid;
            }
            if (TestProfessionIDCode(txt_ProfessionIDCode.Text))
            {
                ExMessageBox.Show("Mã này đã tồn tại!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txt_ProfessionIDCode.Focus();
                return isValid;
            }
            if (txt_ProfessionName.Text == "")
            {
                ExMessageBox.Show("Bạn hãy nhập tên nghề nghiệp!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txt_ProfessionName.Focus();
                return isValid;
            }
            isValid = true;
            return isValid;
        }

        private void lv_Profession_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadProfessionInfor();
        }

        private void bt_Check_Click(object sender, EventArgs e)
        {

            // A duplicate code shows a message and empties the field, and the form stays in edit
            // mode; a free code shows a message and turns on the edit controls.
            if (TestProfessionIDCode(txt_ProfessionIDCode.Text))
            {
                ExMessageBox.Show("Mã này đã tồn tại!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txt_ProfessionIDCode.Clear();
            }
            else
            {
                if (isUpdate)
                {
                    ExMessageBox.Show("Mã này đang dùng, bạn có thể dùng được!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    ExMessageBox.Show("Mã này chưa có, bạn có thể dùng được!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.EnableControls(true);
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.EnableControls(false);
            // The fields show the selected occupation again, dropping the discarded input.
            LoadProfessionInfor();
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            // Controls are locked before validation and reopened on failure, so the buttons stay
            // in the editing state only while the input is still wrong.
            this.EnableControls(false);
            if (this.CheckDataInput())
            {
                // A save that failed and showed its error goes back to edit mode, unsaved.
                if (!this.InsertOrUpdateProfession())
                {
                    this.EnableControls(true);
                    return;
                }
                SetDirty(true);
            }
            else
            {
                this.EnableControls(true);
            }
        }

        private void bt_Delete_Click(object sender, EventArgs e)
        {
            this.EnableControls(false);
            // The form is marked dirty only when the occupation was deleted.
            if (this.DeleteProfession())
                SetDirty(true);
        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            this.EnableControls(true);
            this.txt_ProfessionIDCode.Text = "";
            this.txt_ProfessionName.Text = "";
            this.txt_Description.Text = "";
            // false marks the next save as an insert, and pf_entity is cleared because an insert
            // builds a new entity.
            isUpdate = false;
            this.pf_entity = null;
        }

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            if (this.lv_Profession.SelectedItems.Count == 0)
            {
                ExMessageBox.Show("Bạn chọn nghề nghiệp cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.lv_Profession.Focus();
                return;
            }
            this.EnableControls(true);
            // true makes the next save an update of pf_entity, and makes the code check skip the
            // entity's own code.
            isUpdate = true;
            if (lv_Profession.SelectedItems.Count > 0)
            {
                pf_entity = this.lv_Profession.SelectedItems[0].Tag as ProfessionEntity;
            }
            else
            {
                pf_entity = this.lv_Profession.Items[0].Tag as ProfessionEntity;
            }
            LoadProfessionInfor();
        }

        private void ProfessionManagerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }    

        private void bntSearch_Click(object sender, EventArgs e)
        {
            this.SearchingProfessionManager();
        }

        private void SearchingProfessionManager()
        {
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IParamServices paramServices = factory.CreateParamServices();
            try
            {
                // A blank or all-space search box lists every occupation; otherwise the trimmed
                // text is passed to the service's name search.
                if (this.txtNameSearch.Text.Trim() != "")
                {
                    IList<ProfessionEntity> arrProfessions = paramServices.SelectProfessionByName(this.txtNameSearch.Text.Trim());
                    this.ViewAllProfession(arrProfessions);
                }
                else
                {
                    IList<ProfessionEntity> arrProfessions = paramServices.SelectAllProfession();
                    this.ViewAllProfession(arrProfessions);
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
        }

        /// <summary>
        /// Fills the list view straight from the search result without touching p_list, and selects
        /// the first row. A null result leaves the list empty.
        /// </summary>
        private void ViewAllProfession(IList<ProfessionEntity> professions)
        {
            this.lv_Profession.Items.Clear();
            if (professions != null)
            {
                ListViewItem item = null;
                for (int i = 0; i < professions.Count; i++)
                {
                    item = new ListViewItem(new string[] { professions[i].ProfessionIDCode.ToString(), professions[i].ProfessionName });
                    item.Tag = professions[i];
                    if (i == 0)
                        item.Selected = true;
                    this.lv_Profession.Items.Add(item);
                }
            }
        }

        private void txtNameSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Return)
            {
                this.SearchingProfessionManager();
            }
        }
    }
}
