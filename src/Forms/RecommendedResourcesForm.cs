/*
 * Maintains the list of referral sources in a dialog. A list view shows each entry's Id and name,
 * the boxes beside it show the selected entry, and buttons add, modify, delete, save and cancel.
 * Each load, check, save and delete gets a fresh param service from AbstractServiceFactory.
 * _list_RecommendedResources caches the last full fetch and drives rendering. EnableControls
 * switches between browse mode and editing mode, and it sets the editing flag that makes the
 * monitor handlers leave the list alone. Save follows the list selection: Add clears it so an
 * insert is done, and Modify keeps it so that row is updated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using Entities;
using ISevicesLib.Factories;
using ListViewSorter;
using Monitors.Events;
using Monitors.Handlers;
using SupportLibrary;
using SupportLibrary.Forms;
using Translator;
using AppcationExceptions;
using ParamManager.Commons;

namespace ParamManager.Functions.Forms
{
    /// <summary>
    /// Overrides connectHandler and LoadData. FunctionID, IsReadOnly, SetDirty, Monitor and Module
    /// are used here but not declared in this class.
    /// </summary>
    public class RecommendedResourcesForm : BaseDialog
    {
        private GroupBox groupBox1;
        private Label label1;
        private TextBox txtRecommendedResourceslNameSearch;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        /// <summary>
        /// Each row's Tag holds the RecommendedResourcesEntity it shows. The designer turns
        /// MultiSelect off, so SelectedItems[0] is taken as the one selected entry.
        /// </summary>
        private ExListViewSorter lv_RecommendResourcesParam;
        /// <summary>
        /// Shows the entry's code; the designer makes it read-only with at most four characters.
        /// </summary>
        private TextBox txtID;
        private TextBox txtName;
        private TextBox txtDescription;
        private Button bntSearch;
        private Button bt_Add;
        private Button bt_Modify;
        private Button bt_Delete;
        private Button bt_Save;
        private Button bt_Cancel;
        private Button bt_Close;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2; 
        /// <summary>
        /// Cache of the last full fetch from the service, read by rendering and by the delete
        /// handler's choice of row. Search results are shown without replacing it.
        /// </summary>
        private IList<RecommendedResourcesEntity> _list_RecommendedResources = new List<RecommendedResourcesEntity>();
        // True while an entry is added or modified; the monitor handlers then leave the list as it is.
        private bool editing = false;

        public RecommendedResourcesForm()
        {
            // Builds the controls before FunctionID or anything else touches the form.
            InitializeComponent();
            // FunctionID is not declared here; it is set to the constant for this dialog.
            FunctionID = Constants.RECOMMENDED_RESOURCES_ID;
        }

        public override void connectHandler()
        {
            lv_RecommendResourcesParam.setColumnStyle(0, HeaderStyles.Normal);
            // The three handlers subscribed here react to inserts, updates and deletes reported by
            // the monitor, and each returns at once while editing is true.
            Monitor.OnInsertRecommendedResources += Monitor_OnInsertRecommendedResources;
            Monitor.OnUpdateRecommendedResources += Monitor_OnUpdateRecommendedResources;
            Monitor.OnDeleteRecommendedResources += Monitor_OnDeleteRecommendedResources;
        }

        /// <summary>
        /// Monitor handlers run when any user inserts, updates or deletes a referral source. Each
        /// one rebuilds the list and keeps a sensible row selected, except while an entry is added
        /// or modified: the list is then locked and left as it is, since selecting another row
        /// would make Save update that row.
        /// </summary>
        private void Monitor_OnInsertRecommendedResources(DataChangedEvent e)
        {
            if (editing) return;
            // The first call refetches and clears the view. The second renders the cache and
            // selects the inserted entry's Id, falling back to the first row when that Id is not
            // in the list.
            LoadRecommendedResources();
            RecommendedResourcesEntity resource = e.Entity as RecommendedResourcesEntity;
            LoadRecommendedResources(resource.Id);
        }

        private void Monitor_OnUpdateRecommendedResources(DataChangedEvent e)
        {
            if (editing) return;
            // The list is fetched again, as on insert, so the changed values show even when the
            // rows on screen came from a search.
            LoadRecommendedResources();
            RecommendedResourcesEntity resource = e.Entity as RecommendedResourcesEntity;
            // The event's entity is cast to the entry type, and its Id picks the row to select
            // after rendering.
            LoadRecommendedResources(resource.Id);
        }

        private void Monitor_OnDeleteRecommendedResources(DataChangedEvent e)
        {
            if (editing) return;
            // Refetches before choosing, so the choice is made over the list as it now stands.
            LoadRecommendedResources();
            RecommendedResourcesEntity deletedResource = e.Entity as RecommendedResourcesEntity;
            // An empty list after the reload leaves nothing to pick. LoadRecommendedResources(0) only clears
            // the view, so the fields are cleared as well.
            if (_list_RecommendedResources.Count == 0)
            {
                LoadRecommendedResources(0);
                LoadRecommendedResourcesInfor();
                return;
            }
            // Picks the entry to select after a delete: the entry with the largest Id below the
            // deleted one. The loop stops at the first Id not below the deleted Id, so this relies
            // on _list_RecommendedResources coming back in ascending Id order. For example, with Ids 1, 3, 5
            // and Id 4 deleted, kc starts at 3 with idToSelect 1, then becomes 1 with idToSelect 3, and the
            // loop breaks at 5, so 3 is selected. If the deleted Id is lower than every remaining
            // Id, the first entry stays selected.
            int kc = deletedResource.Id - _list_RecommendedResources[0].Id;
            int idToSelect = _list_RecommendedResources[0].Id;
            for (int i = 0; i < _list_RecommendedResources.Count; i++)
            {
                if (_list_RecommendedResources[i].Id < deletedResource.Id)
                {
                    // Keeps the smaller gap, so idToSelect moves to the closest Id below the
                    // deleted one.
                    if (deletedResource.Id - _list_RecommendedResources[i].Id < kc)
                    {
                        kc = deletedResource.Id - _list_RecommendedResources[i].Id;
                        idToSelect = _list_RecommendedResources[i].Id;
                    }
                }
                else
                {
                    break;
                }
            }
            // If idToSelect is not in the rendered list, LoadRecommendedResources(int) selects the
            // first row instead.
            LoadRecommendedResources(idToSelect);
        }

        /// <summary>
        /// The first load fetches the list and renders it with Id 0, so the first row is selected.
        /// It then shows that row in the boxes and enters browse mode.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // A failure during loading is shown, and the dialog still opens, possibly empty.
                LoadRecommendedResources();
                LoadRecommendedResources(0);
                LoadRecommendedResourcesInfor();
                EnableControls(false);
                // These buttons are disabled after EnableControls(false), which would otherwise
                // have turned Add, Modify and Delete back on. Close, search and the list stay
                // usable.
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
                // The application's own exception type is translated for the user; any other
                // exception goes through UnknowException.
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Replaces the cached list with a fresh fetch and clears the view. The view is not
        /// refilled here; callers follow this with LoadRecommendedResources(id).
        /// </summary>
        public void LoadRecommendedResources()
        {
            lv_RecommendResourcesParam.Items.Clear();
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IParamServices paramServices = serviceFactory.CreateParamServices();
            _list_RecommendedResources = paramServices.SelectAllRecommendedResourcesEntity();
        }

        /// <summary>
        /// Renders the cached list and selects the row whose Id equals idRecommendedResources. If no row
        /// matches, for example when 0 is passed, the first row is selected instead. The re-sort
        /// runs after selection so the chosen row survives reordering.
        /// </summary>
        public void LoadRecommendedResources(int idRecommendedResources)
        {
            RecommendedResourcesEntity resource = null;
            ListViewItem item = null;
            lv_RecommendResourcesParam.Items.Clear();
            // An empty cache leaves the view empty, and the fallback below then has no row to
            // select.
            if (_list_RecommendedResources.Count > 0)
            {
                for (int i = 0; i < _list_RecommendedResources.Count; i++)
                {
                    resource = _list_RecommendedResources[i];
                    // Each row shows the Id and the name, while the Tag keeps the whole entry for
                    // the boxes, Save and Delete to read back.
                    item = new ListViewItem(new string[2] {resource.Id.ToString(), resource.Name});
                    item.Tag = resource;
                    if (idRecommendedResources == resource.Id)
                    {
                        item.Selected = true;
                    }
                    lv_RecommendResourcesParam.Items.Add(item);
                }
            }

            if (lv_RecommendResourcesParam.SelectedItems.Count == 0 && lv_RecommendResourcesParam.Items.Count > 0)
                lv_RecommendResourcesParam.Items[0].Selected = true;
            lv_RecommendResourcesParam.ReSort();
        }

        /// <summary>
        /// Copies the selected row's entry into the three boxes, or the first row's entry when
        /// nothing is selected. An empty list clears the boxes. This runs on every selection change
        /// through the SelectedIndexChanged handler.
        /// </summary>
        public void LoadRecommendedResourcesInfor()
        {
            RecommendedResourcesEntity resource = null;
            if (lv_RecommendResourcesParam.Items.Count > 0)
            {
                if (lv_RecommendResourcesParam.SelectedItems.Count > 0)
                {
                    try { 
                        resource = lv_RecommendResourcesParam.SelectedItems[0].Tag as RecommendedResourcesEntity;
                    }catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        resource = lv_RecommendResourcesParam.Items[0].Tag as RecommendedResourcesEntity;
                    }catch
                    {
                    }
                }
                txtID.Text = resource.Id.ToString();
                txtName.Text = resource.Name;
                txtDescription.Text = resource.Description;
            }
            else
            {
                txtID.Text = "";
                txtName.Text = "";
                txtDescription.Text = "";
            }
        }

        /// <summary>
        /// Passing true enters editing mode: the fields and Save/Cancel are enabled and shown,
        /// while Add/Modify/Delete and the list are disabled. Passing false returns to browse mode.
        /// The list stays disabled while editing so the selection that decides between insert and
        /// update cannot change.
        /// </summary>
        public void EnableControls(bool enable)
        {
            // The editing flag is set here, and only here, so the monitor handlers follow the mode
            // exactly.
            editing = enable;
            bt_Add.Enabled = !enable;
            bt_Modify.Enabled = !enable;
            bt_Delete.Enabled = !enable;
            bt_Cancel.Enabled = enable;
            bt_Cancel.Visible = enable;
            bt_Save.Enabled = enable;
            bt_Save.Visible = enable;
            lv_RecommendResourcesParam.Enabled = !enable;
            // Focus goes to the list in both modes. While editing the list is disabled, and
            // callers then move focus to a box.
            lv_RecommendResourcesParam.Focus();
            lv_RecommendResourcesParam.TabIndex = 0;
            // txtID is enabled in editing mode; bt_Modify and bt_Cancel turn it off again
            // afterwards.
            txtID.Enabled = enable;
            txtDescription.Enabled = enable;
            txtName.Enabled = enable;

        }

        private bool checkpermission()
        {
            Communication.Function.IFunction funcAccesse = Module.Mainframe.mainframeIsEdit();
            if (funcAccesse == null) return true;


            DialogResult result = ExMessageBox.Show(
                "Chức năng " + funcAccesse.FunctionName + 
                " đang soạn thảo, bạn phải kết thúc soạn thảo!"
                , "Thông báo", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                Module.Mainframe.endEditOnMainframe();
                return true;
            }else
                return false;
        }

        /// <summary>
        /// Checks the boxes in order: a code is present, no other entry uses the code, and the name
        /// is not blank after trimming. The first failure shows a message, returns to editing mode,
        /// focuses the box at fault and returns false. It returns true only when all three checks
        /// pass.
        /// </summary>
        public bool CheckDataInput()
        {
            bool success = false;
            try
            {
                if (txtID.Text == "")
                {
                    ExMessageBox.Show("Bạn phải nhập mã Nguồn giới thiệu!", "Thông báo",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Editing mode is restored here because bt_Save left it before calling this
                    // check.
                    EnableControls(true);
                    txtID.Focus();
                }
                else if (TestRecommendedResourcesIDCode(txtID.Text))
                {
                    ExMessageBox.Show("Mã này đã tồn tại!",
                                      "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControls(true);
                    txtID.Focus();
                }
                else if (txtName.Text.Trim() == "")
                {
                    ExMessageBox.Show("Tên Nguồn giới thiệu không được để trống!",
                                      "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControls(true);
                    txtName.Focus();
                }
                else
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                // An exception during the checks leaves success false, so Save treats it as
                // invalid input.
                ex.ToString();
            }
            return success;
        }

        /// <summary>
        /// Returns true when another entry already has the code IDCode; the selected row's own code
        /// is not counted, and on Add no row is selected. Service errors are shown to the user and
        /// the method then returns false.
        /// </summary>
        public bool TestRecommendedResourcesIDCode(string IDCode)
        {
            bool isDuplicate = false;
            try
            {

                string selectedId = "";
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                ISevicesLib.IParamServices paramServices = serviceFactory.CreateParamServices();
                // The full list is fetched afresh, not taken from the cache or the view, so
                // entries hidden by a search are also checked.
                IList<RecommendedResourcesEntity> allResources = paramServices.SelectAllRecommendedResourcesEntity();

                if (lv_RecommendResourcesParam.SelectedItems.Count > 0)
                {
                    RecommendedResourcesEntity selected = lv_RecommendResourcesParam.SelectedItems[0].Tag as RecommendedResourcesEntity;
                    selectedId = selected.Id.ToString();
                }
                for (int i = 0; i < allResources.Count; i++)
                {
                    // The match compares the Id's decimal text with IDCode, so an input of "07"
                    // does not match Id 7. A match on the selected row's own code is ignored.
                    if (allResources[i].Id.ToString().Equals(IDCode) && (allResources[i].Id.ToString() != selectedId))
                    {
                        isDuplicate = true;
                        break;
                    }
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
            return isDuplicate;
        }

        /// <summary>
        /// The selection decides which path is taken. A selected row is updated in place with the
        /// values from the boxes. With no selection, a new entry is inserted with a freshly
        /// computed Id. bt_Add clears the selection so that saving a new entry takes the insert
        /// path. Returns false when the service call failed and its error was shown.
        /// </summary>
        public bool InsertOrUpdateRecommendedResources()
        {
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                ISevicesLib.IParamServices paramServices = serviceFactory.CreateParamServices();
                RecommendedResourcesEntity resource = new RecommendedResourcesEntity();
                // On the update path the Tag object is changed in place, so the cached entry
                // carries the edited values before the service is called.
                if (lv_RecommendResourcesParam.SelectedItems.Count > 0)
                {
                    resource = lv_RecommendResourcesParam.SelectedItems[0].Tag as RecommendedResourcesEntity;
                    // Convert.ToInt32 turns "12" into 12. Non-numeric text throws, and the catch
                    // below reports it and returns false.
                    resource.Id = Convert.ToInt32(txtID.Text.Trim());
                    resource.Name = txtName.Text;
                    resource.Description = txtDescription.Text;
                    paramServices.UpdateRecommendedResources(resource);
                }
                else
                {
                    // The Id is computed again from a fresh fetch at save time and is not read
                    // from txtID.
                    resource.Id = CreateNewRecommendedResourcesID();
                    resource.Name = txtName.Text;
                    resource.Description = txtDescription.Text;
                    paramServices.InsertRecommendedResources(resource);
                }
                return true;
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Returns one more than the largest Id in a fresh fetch. With Ids 2, 7 and 4 it returns 8,
        /// and with no entries it returns 1. The fetch runs outside the try, so service errors
        /// reach the caller.
        /// </summary>
        public int CreateNewRecommendedResourcesID()
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IParamServices paramServices = serviceFactory.CreateParamServices();
            IList<RecommendedResourcesEntity> allResources = paramServices.SelectAllRecommendedResourcesEntity();
            int max = 0;
            try
            {
                for (int i = 0; i < allResources.Count; i++)
                {
                    // Because max starts at 0, Ids below 1 never raise it.
                    if (max <= allResources[i].Id)
                        max = allResources[i].Id;
                }
                max++;
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
            return max;
        }

        /// <summary>
        /// Nothing is deleted without a selected row and an explicit Yes from the user. Service
        /// errors are shown as messages and are not thrown on. Returns true only when the entry
        /// was deleted.
        /// </summary>
        public bool DeleteSelectedRecommendedResources()
        {
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                ISevicesLib.IParamServices paramServices = serviceFactory.CreateParamServices();
                if (lv_RecommendResourcesParam.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một Nguồn giới thiệu cần xóa!",
                                      "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                
                    if (DialogResult.Yes ==
                        ExMessageBox.Show("Bạn có chắc chắn muốn xoá hay không?", "Thông báo",
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        RecommendedResourcesEntity resourceToDelete =
                            lv_RecommendResourcesParam.SelectedItems[0].Tag as RecommendedResourcesEntity;
                        // Deletes the row's Tag entry. This method does not refresh the list; the
                        // delete monitor handler does that when its event arrives.
                        paramServices.DeleteRecommendedResources(resourceToDelete);
                        return true;
                    }
                }       
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// A search text that is not blank after trimming asks the service for matches by name, and
        /// blank text shows the full list. Either result goes to ViewAllRecommendedResources, and
        /// the cache is left unchanged.
        /// </summary>
        private void SearchingRecommendedResources()
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IParamServices paramServices = serviceFactory.CreateParamServices();
            IList<RecommendedResourcesEntity> matches = null;
            try
            {
                if (txtRecommendedResourceslNameSearch.Text.Trim() != "")
                {
                    matches = paramServices.SelectRecommendedResourcesByName(txtRecommendedResourceslNameSearch.Text.Trim());
                    ViewAllRecommendedResources(matches);
                }
                else
                {
                    matches = paramServices.SelectAllRecommendedResourcesEntity();
                    ViewAllRecommendedResources(matches);
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
        }

        private IList<RecommendedResourcesEntity> SelectRecommendedResourcesByID(IList<RecommendedResourcesEntity> recommendedResources
            , int id)
        {
            IList<RecommendedResourcesEntity> matches = new List<RecommendedResourcesEntity>();
            for (int i = 0; i < recommendedResources.Count; i++)
            {
                if (id == recommendedResources[i].Id)
                {
                    matches.Add(recommendedResources[i]);
                }
            }
            return matches;
        }

        private IList<RecommendedResourcesEntity> SelectRecommendedResourcesByName(IList<RecommendedResourcesEntity> recommendedResources
            , String name)
        {
            IList<RecommendedResourcesEntity> matches = new List<RecommendedResourcesEntity>();
            if (name != "")
            {
                for (int i = 0; i < recommendedResources.Count; i++)
                {
                    if (name == recommendedResources[i].Name)
                    {
                        matches.Add(recommendedResources[i]);
                    }
                }
                return matches;
            }
            return recommendedResources;
        }

        /// <summary>
        /// Renders the given list without touching the cache and selects its first row. A null list
        /// leaves the view empty. Unlike LoadRecommendedResources(int), it does not call ReSort.
        /// </summary>
        private void ViewAllRecommendedResources(IList<RecommendedResourcesEntity> recommendedResources)
        {
            lv_RecommendResourcesParam.Items.Clear();
            if (recommendedResources != null)
            {
                ListViewItem item = null;
                for (int i = 0; i < recommendedResources.Count; i++)
                {
                    item = new ListViewItem(new string[2] { recommendedResources[i].Id.ToString(), recommendedResources[i].Name });
                    item.Tag = recommendedResources[i];
                    if (i == 0)
                        item.Selected = true;
                    lv_RecommendResourcesParam.Items.Add(item);
                }
            }
        }

        #region Button__________________________________________

        /// <summary>
        /// The selection is cleared so that Save inserts instead of updating. The try block absorbs
        /// the error raised when no row is selected. The code shown is only a preview: the insert
        /// computes the Id again when the entry is saved.
        /// </summary>
        private void bt_Add_Click(object sender, EventArgs e)
        {
            // Editing mode is entered first. This locks the list and sets editing, so monitor
            // events cannot reselect a row before Save.
            EnableControls(true);
            try
            {
                lv_RecommendResourcesParam.SelectedItems[0].Selected = false;
            }
            catch
            {
            }
            int code = this.CreateNewRecommendedResourcesID();
            txtID.Text = code.ToString();
            // Name and description are cleared for the new entry. txtID is enabled by
            // EnableControls but stays read-only from the designer.
            txtName.Text = "";
            txtDescription.Text = "";
            txtName.Focus();
        }

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                // Modify needs a selection, because Save updates the selected row's entry.
                if (lv_RecommendResourcesParam.SelectedItems.Count == 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một Nguồn giới thiệu cần sửa!",
                                      "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    EnableControls(true);
                    // The code box is switched off after EnableControls(true) turned it on, so an
                    // edit keeps the entry's code.
                    txtID.Enabled = false;
                    txtName.Focus();
                }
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
                // Browse mode is restored before deleting. SetDirty marks the dialog as changed
                // only when the entry was deleted.
                EnableControls(false);
                if (DeleteSelectedRecommendedResources())
                    SetDirty(true);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        private void bntSearch_Click(object sender, EventArgs e)
        {
                SearchingRecommendedResources();
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // The form leaves editing mode first. CheckDataInput re-enters it on failure, and
                // the else branch repeats that step; so does a save that failed and showed its
                // error.
                EnableControls(false);
                if (CheckDataInput())
                {
                    if (!InsertOrUpdateRecommendedResources())
                    {
                        EnableControls(true);
                        return;
                    }
                    // SetDirty(true) runs only after a successful insert or update, and the form
                    // stays in browse mode.
                    SetDirty(true);
                }
                else
                {
                    EnableControls(true);
                }
            }catch(Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The code box stays locked with the other fields. The list, left as it was while
                // editing, is fetched again and the selected entry shown as stored, dropping the
                // discarded input; after Add, the first one.
                EnableControls(false);
                txtID.Enabled = false;
                // The Id is read before the reload, because LoadRecommendedResources() clears the
                // view and its selection. With nothing selected, 0 makes the render fall back to
                // the first row.
                int id = lv_RecommendResourcesParam.SelectedItems.Count > 0 ? (lv_RecommendResourcesParam.SelectedItems[0].Tag as RecommendedResourcesEntity).Id : 0;
                LoadRecommendedResources();
                LoadRecommendedResources(id);
                LoadRecommendedResourcesInfor();
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            // Closes the dialog without checking the mode, so unsaved input in the boxes is
            // dropped.
            Close();
        }

        #endregion

        #region CheckEvent______________________________________

        private void lv_RecommendResourcesParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the boxes in step with the list selection.
            LoadRecommendedResourcesInfor();
        }

        private void txtRecommendedResourceslNameSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Return)
            {
                SearchingRecommendedResources();
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called with disposing true, then lets the
            // base release the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtRecommendedResourceslNameSearch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bntSearch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lv_RecommendResourcesParam = new ListViewSorter.ExListViewSorter();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.bt_Close = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.bt_Modify = new System.Windows.Forms.Button();
            this.bt_Add = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtRecommendedResourceslNameSearch);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.bntSearch);
            this.groupBox1.Location = new System.Drawing.Point(12, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 47);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tìm kiếm";
            // 
            // txtRecommendedResourceslNameSearch
            // 
            this.txtRecommendedResourceslNameSearch.Location = new System.Drawing.Point(114, 18);
            this.txtRecommendedResourceslNameSearch.MaxLength = 50;
            this.txtRecommendedResourceslNameSearch.Name = "txtRecommendedResourceslNameSearch";
            this.txtRecommendedResourceslNameSearch.Size = new System.Drawing.Size(169, 20);
            this.txtRecommendedResourceslNameSearch.TabIndex = 1;
            this.txtRecommendedResourceslNameSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRecommendedResourceslNameSearch_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Tên nguồn giới thiệu";
            // 
            // bntSearch
            // 
            this.bntSearch.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
            this.bntSearch.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bntSearch.Location = new System.Drawing.Point(292, 17);
            this.bntSearch.Name = "bntSearch";
            this.bntSearch.Size = new System.Drawing.Size(75, 23);
            this.bntSearch.TabIndex = 9;
            this.bntSearch.Text = "    &Tìm kiếm";
            this.bntSearch.UseVisualStyleBackColor = true;
            this.bntSearch.Click += new System.EventHandler(this.bntSearch_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Danh sách nguồn giới thiệu";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(301, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Mã nguồn giới thiệu";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(298, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Tên nguồn giới thiệu";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(366, 152);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Mô tả";
            // 
            // lv_RecommendResourcesParam
            // 
            this.lv_RecommendResourcesParam.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_RecommendResourcesParam.FullRowSelect = true;
            this.lv_RecommendResourcesParam.GridLines = true;
            this.lv_RecommendResourcesParam.Location = new System.Drawing.Point(12, 90);
            this.lv_RecommendResourcesParam.MultiSelect = false;
            this.lv_RecommendResourcesParam.Name = "lv_RecommendResourcesParam";
            this.lv_RecommendResourcesParam.Size = new System.Drawing.Size(283, 287);
            this.lv_RecommendResourcesParam.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_RecommendResourcesParam.TabIndex = 5;
            this.lv_RecommendResourcesParam.UseCompatibleStateImageBehavior = false;
            this.lv_RecommendResourcesParam.View = System.Windows.Forms.View.Details;
            this.lv_RecommendResourcesParam.SelectedIndexChanged += new System.EventHandler(this.lv_RecommendResourcesParam_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mã";
            this.columnHeader1.Width = 79;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tên nguồn giới thiệu";
            this.columnHeader2.Width = 175;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(403, 93);
            this.txtID.MaxLength = 4;
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(73, 20);
            this.txtID.TabIndex = 6;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(403, 122);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(209, 20);
            this.txtName.TabIndex = 7;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(403, 151);
            this.txtDescription.MaxLength = 200;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(209, 200);
            this.txtDescription.TabIndex = 8;
            // 
            // bt_Close
            // 
            this.bt_Close.Image = global::ParamManager.Properties.Resources.Close_16x16;
            this.bt_Close.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Close.Location = new System.Drawing.Point(537, 390);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 23);
            this.bt_Close.TabIndex = 15;
            this.bt_Close.Text = " &Đóng";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Image = global::ParamManager.Properties.Resources.cancel1;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(481, 357);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 14;
            this.bt_Cancel.Text = " &Huỷ";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Image = global::ParamManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Save.Location = new System.Drawing.Point(401, 357);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(75, 23);
            this.bt_Save.TabIndex = 13;
            this.bt_Save.Text = " &Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Image = global::ParamManager.Properties.Resources.delete1;
            this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Delete.Location = new System.Drawing.Point(227, 390);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(70, 23);
            this.bt_Delete.TabIndex = 12;
            this.bt_Delete.Text = " &Xoá";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // bt_Modify
            // 
            this.bt_Modify.Image = global::ParamManager.Properties.Resources.Pen_16x16;
            this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Modify.Location = new System.Drawing.Point(144, 390);
            this.bt_Modify.Name = "bt_Modify";
            this.bt_Modify.Size = new System.Drawing.Size(72, 23);
            this.bt_Modify.TabIndex = 11;
            this.bt_Modify.Text = " &Sửa";
            this.bt_Modify.UseVisualStyleBackColor = true;
            this.bt_Modify.Click += new System.EventHandler(this.bt_Modify_Click);
            // 
            // bt_Add
            // 
            this.bt_Add.Image = global::ParamManager.Properties.Resources.Add_16x16;
            this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt_Add.Location = new System.Drawing.Point(65, 390);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(71, 23);
            this.bt_Add.TabIndex = 10;
            this.bt_Add.Text = " &Thêm";
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // RecommendedResourcesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 420);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.bt_Modify);
            this.Controls.Add(this.bt_Add);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lv_RecommendResourcesParam);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RecommendedResourcesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Danh mục nguồn giới thiệu";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
