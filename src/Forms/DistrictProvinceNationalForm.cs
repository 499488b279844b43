/*
 * Keeps three linked lists of countries, provinces and districts, one tab each, with a list view,
 * a name box, a search box and Add/Modify/Delete/Save/Cancel buttons. The buttons call the param
 * services through Run, which shows any exception in a message box and returns false. The buttons
 * don't reload the lists; reloads come from the Monitor's insert, update and delete events. Each
 * tab's editing flag, set together with its edit mode, makes those handlers skip the reload, so
 * the row selection that decides between insert and update on Save stays put. Reloading countries
 * rebinds the province tab's country combo, and reloading provinces rebinds the district tab's
 * province combo; each then reselects the parent of the child row now selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// Danh mục Quốc Gia, Tỉnh/TP, Quận/Huyện: one tab each. A province is in a country and a
    /// district in a province, chosen from the combo of those that exist.
    /// </summary>
    public partial class DistrictProvinceNationalForm : BaseDialog
    {
        /// <summary>
        /// Each of these three holds its kind's last full load. The country and province lists are
        /// also the DataSource of the combo on the next tab, and all three supply the Ids from
        /// which a delete picks the neighbouring row. A search refills a list view without changing
        /// them.
        /// </summary>
        private IList<NationalEntity> _list_national = new List<NationalEntity>();
        private IList<ProvinceEntity> _list_province = new List<ProvinceEntity>();
        private IList<DistrictEntity> _list_district = new List<DistrictEntity>();
        // True while a tab's entry is added or modified; that tab's monitor handlers then leave its list as it is.
        private bool nationalEditing, provinceEditing, districtEditing;

        public DistrictProvinceNationalForm()
        {
            InitializeComponent();
            FunctionID = Constants.DISTRICT_PROVINCE_NATIONAL_ID;
        }

        public override void connectHandler()
        {
            // Column 0 of each list holds the Id text that ShowList writes, so it gets the
            // Numberic header style, unlike the name column.
            lv_National.setColumnStyle(0, ListViewSorter.HeaderStyles.Numberic);
            lv_Province.setColumnStyle(0, ListViewSorter.HeaderStyles.Numberic);
            lv_District.setColumnStyle(0, ListViewSorter.HeaderStyles.Numberic);

            // An insert and an update both reload the list and select the changed row.
            this.Monitor.OnInsertNational += new ChangeEntityEventHandler(Monitor_OnChangeNational);
            this.Monitor.OnUpdateNational += new ChangeEntityEventHandler(Monitor_OnChangeNational);
            // A delete instead reselects the row before the removed one, because the removed Id
            // can no longer be matched.
            this.Monitor.OnDeleteNational += new ChangeEntityEventHandler(Monitor_OnDeleteNational);
            this.Monitor.OnInsertProvince += new ChangeEntityEventHandler(Monitor_OnChangeProvince);
            this.Monitor.OnUpdateProvince += new ChangeEntityEventHandler(Monitor_OnChangeProvince);
            this.Monitor.OnDeleteProvince += new ChangeEntityEventHandler(Monitor_OnDeleteProvince);
            this.Monitor.OnInsertDistrict += new ChangeEntityEventHandler(Monitor_OnChangeDistrict);
            this.Monitor.OnUpdateDistrict += new ChangeEntityEventHandler(Monitor_OnChangeDistrict);
            this.Monitor.OnDeleteDistrict += new ChangeEntityEventHandler(Monitor_OnDeleteDistrict);
        }

        public override void LoadData()
        {
            try
            {
                // Id 0 matches no Id that NewId creates, so each list opens on the first row,
                // which ShowList selects when nothing matches.
                LoadNational(0);
                LoadProvince(0);
                LoadDistrict(0);
                // All three tabs start in browse mode with their editing flags cleared, so monitor
                // events reload them from then on.
                EnableControlsNational(false);
                EnableControlsProvince(false);
                EnableControlsDistrict(false);
                // After EnableControls(false), which turns Add, Modify and Delete back on.
                if (IsReadOnly)
                {
                    bt_AddNational.Enabled = bt_ModifyNational.Enabled = bt_DeleteNational.Enabled = false;
                    bt_AddProvince.Enabled = bt_ModifyProvince.Enabled = bt_DeleteProvince.Enabled = false;
                    bt_AddDistrict.Enabled = bt_ModifyDistrict.Enabled = bt_DeleteDistrict.Enabled = false;
                }
            }
            catch (CommonException ex)
            {
                // A failing load is shown to the user, and the form stays open with whatever the
                // earlier calls had loaded.
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static IParamServices ParamService()
        {
            // A service is obtained from the factory on each call; this form keeps none.
            return AbstractServiceFactory.getServiceFactory().CreateParamServices();
        }

        #region Shared by the three tabs

        /// <summary>
        /// Runs a call to the data services; an error is shown to the user and false returned.
        /// </summary>
        private static bool Run(Action call)
        {
            // Returns true only when call finishes without throwing. Callers use false to stay in
            // edit mode or to skip SetDirty.
            try
            {
                call();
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
        /// Fills a list with the rows (Id, name) and selects the row of that Id, or the first row.
        /// </summary>
        private static void ShowList<T>(ListViewSorter.ExListViewSorter list, IList<T> entities, int id, Func<T, int> idOf, Func<T, string> nameOf)
        {
            // Rows are rebuilt from scratch, so an earlier selection survives only through id.
            // Example: Ids 3, 8 and 12 with id 8 select the second row; with id 0 none match and
            // the first row added is selected.
            list.Items.Clear();
            foreach (T entity in entities)
            {
                ListViewItem item = new ListViewItem(new string[] { idOf(entity).ToString(), nameOf(entity) });
                // Selected, SelectedOrAsk and the Save handlers read the entity back from Tag.
                item.Tag = entity;
                item.Selected = (idOf(entity) == id);
                list.Items.Add(item);
            }
            if (list.SelectedItems.Count <= 0 && list.Items.Count > 0)
            {
                list.Items[0].Selected = true;
            }
            list.ReSort();
        }

        /// <summary>
        /// The entity of the selected row, or null.
        /// </summary>
        private static object Selected(ListView list)
        {
            // When more than one row is selected, only the first counts.
            return list.SelectedItems.Count > 0 ? list.SelectedItems[0].Tag : null;
        }

        /// <summary>
        /// The entity of the selected row; with none, the user is told to choose one and null is returned.
        /// </summary>
        private static object SelectedOrAsk(ListView list, string what, string action)
        {
            if (list.SelectedItems.Count <= 0)
            {
                ExMessageBox.Show("Bạn hãy chọn một " + what + " cần " + action + "!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            return list.SelectedItems[0].Tag;
        }

        private static bool ConfirmDelete()
        {
            // Any answer other than Yes cancels the delete.
            return DialogResult.Yes == ExMessageBox.Show("Bạn có chắc chắn muốn xoá hay không?", "Thông báo",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// True, after telling the user, when an input is missing; Save then stops and the tab stays in edit mode.
        /// </summary>
        private static bool Refused(bool missing, string message, Control input)
        {
            // Focus moves to the missing input. The callers chain checks with ||, so only the
            // first failing check shows a message.
            if (missing)
            {
                ExMessageBox.Show(message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                input.Focus();
            }
            return missing;
        }

        /// <summary>
        /// Largest Id plus one: Ids 1 and 4 give 5, none gives 1.
        /// </summary>
        private static int NewId(IEnumerable<int> ids)
        {
            // Starting from 0 means an empty sequence gives 1. Gaps are not reused: with Ids 1 and
            // 4, Ids 2 and 3 stay free.
            int maxId = 0;
            foreach (int id in ids)
            {
                if (maxId < id)
                    maxId = id;
            }
            return maxId + 1;
        }

        /// <summary>
        /// After a delete, the row before the deleted one is selected: the largest Id below it, or
        /// 0 (the first row) when there is none.
        /// </summary>
        private static int IdBefore(IEnumerable<int> ids, int deletedId)
        {
            // The Ids need not be in order, because every one is compared and the largest below
            // deletedId is kept. Example: Ids 9, 2 and 5 with 5 deleted give 2; with 2 deleted
            // they give 0, so the first row is selected.
            int before = 0;
            foreach (int id in ids)
            {
                if (id < deletedId && id > before)
                    before = id;
            }
            return before;
        }

        /// <summary>
        /// Switches a tab between browse mode and edit mode; while editing, the list is locked, as
        /// its selection decides between update and insert on Save.
        /// </summary>
        private static void EnableControls(bool enable, ListView list, Control input, Button add, Button modify, Button delete, Button save, Button cancel)
        {
            // The two button groups are always opposite: browse mode enables Add, Modify and
            // Delete, and edit mode enables Save and Cancel, which are hidden outside it.
            add.Enabled = !enable;
            modify.Enabled = !enable;
            delete.Enabled = !enable;
            save.Enabled = enable;
            save.Visible = enable;
            cancel.Enabled = enable;
            cancel.Visible = enable;
            list.Enabled = !enable;
            // Only the name box opens for editing; the Id box is filled by Add or by the
            // selection, never typed.
            input.Enabled = enable;
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Quốc gia

        private void Monitor_OnChangeNational(DataChangedEvent e)
        {
            // Reloading now would rebuild the list and its selection, which Save relies on.
            if (nationalEditing) return;
            // The changed entity's Id is reselected, so an inserted or renamed country comes up
            // selected.
            LoadNational((e.Entity as NationalEntity).Id);
        }

        private void Monitor_OnDeleteNational(DataChangedEvent e)
        {
            if (nationalEditing) return;
            // The Ids come from the list as it was before this reload. Example: Ids 1, 4 and 6
            // with 4 deleted select 1.
            LoadNational(IdBefore(_list_national.Select(n => n.Id), (e.Entity as NationalEntity).Id));
            // The boxes are refilled for the row now selected.
            LoadNationalInfor();
        }

        /// <summary>
        /// Loads the countries into their list, selecting that Id, and into the provinces' combo.
        /// </summary>
        public void LoadNational(int id)
        {
            // Refetched from the service on every call; this replaces the list used by the combo
            // and by IdBefore.
            _list_national = ParamService().SelectAllNational();
            ShowList(lv_National, _list_national, id, n => n.Id, n => n.NationalName);
            cbb_National.DisplayMember = "NationalName";
            cbb_National.ValueMember = "Id";
            // DisplayMember and ValueMember are set before DataSource, so the combo shows names
            // and SelectedValue is compared with Id.
            cbb_National.DataSource = _list_national;
            // Rebinding the combo can move its selection, so the province tab's boxes are
            // refilled; that sets the combo back to the selected province's country.
            LoadProvinceInfor();
        }

        public void LoadNationalInfor()
        {
            // With no row selected, for example after Add cleared it, both boxes become empty.
            NationalEntity national = Selected(lv_National) as NationalEntity;
            txtNationalID.Text = national == null ? "" : national.Id.ToString();
            txtNationalName.Text = national == null ? "" : national.NationalName;
        }

        public void EnableControlsNational(bool enable)
        {
            // The flag changes together with the controls, so the monitor handlers see edit mode
            // exactly when the buttons show it.
            nationalEditing = enable;
            EnableControls(enable, lv_National, txtNationalName, bt_AddNational, bt_ModifyNational, bt_DeleteNational, bt_SaveNational, bt_CancelNational);
        }

        private void lv_National_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs when Add clears the selection, which empties the boxes before Add
            // fills them.
            LoadNationalInfor();
        }

        private void bt_AddNational_Click(object sender, EventArgs e)
        {
            EnableControlsNational(true);
            // With no row selected, Save inserts.
            lv_National.SelectedItems.Clear();
            // The Id shown comes from the service's full list, not the possibly filtered list
            // view. Save computes it again from a fresh fetch, and that second value is the one
            // stored.
            txtNationalID.Text = NewId(ParamService().SelectAllNational().Select(n => n.Id)).ToString();
            txtNationalName.Text = "";
            txtNationalName.Focus();
        }

        private void bt_ModifyNational_Click(object sender, EventArgs e)
        {
            // Edit mode starts only with a row selected; that row stays selected and makes Save
            // update it.
            if (SelectedOrAsk(lv_National, "quốc gia", "sửa") != null)
            {
                EnableControlsNational(true);
                txtNationalName.Focus();
            }
        }

        private void bt_DeleteNational_Click(object sender, EventArgs e)
        {
            NationalEntity national = SelectedOrAsk(lv_National, "quốc gia", "xóa") as NationalEntity;
            if (national != null && ConfirmDelete())
            {
                // No reload happens here; the list changes through Monitor_OnDeleteNational when
                // the monitor raises the delete. The form is marked dirty only after a successful
                // call.
                if (Run(() => ParamService().DeleteNational(national)))
                    this.SetDirty(true);
            }
        }

        private void bt_SaveNational_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as empty, but the untrimmed text is what gets
            // saved.
            if (Refused(txtNationalName.Text.Trim() == "", "Tên quốc gia không được để trống!", txtNationalName))
                return;
            // Edit mode and its flag end before the service call, so an insert or update event the
            // monitor raises for this save reaches Monitor_OnChangeNational and reloads the list.
            EnableControlsNational(false);
            bool saved = Run(() =>
            {
                // The selection hasn't changed since edit mode began: Modify kept a row (update)
                // and Add cleared it (insert).
                NationalEntity selected = Selected(lv_National) as NationalEntity;
                // A new entity is sent rather than the selected one, carrying only the Id and the
                // name.
                NationalEntity national = new NationalEntity();
                national.NationalName = txtNationalName.Text;
                if (selected != null)
                {
                    national.Id = selected.Id;
                    ParamService().UpdateNational(national);
                }
                else
                {
                    // Example: stored Ids 1, 2 and 7 give 8.
                    national.Id = NewId(ParamService().SelectAllNational().Select(n => n.Id));
                    ParamService().InsertNational(national);
                }
            });
            // A save that failed and showed its error goes back to edit mode, unsaved.
            if (!saved)
            {
                EnableControlsNational(true);
                return;
            }
            this.SetDirty(true);
        }

        private void bt_CancelNational_Click(object sender, EventArgs e)
        {
            EnableControlsNational(false);
            // The list, left as it was while editing, is fetched again; after Add, the first row.
            NationalEntity national = Selected(lv_National) as NationalEntity;
            LoadNational(national == null ? 0 : national.Id);
            // Refills the boxes from the reselected row and drops the edited name.
            LoadNationalInfor();
        }

        /// <summary>
        /// A blank search text shows every country.
        /// </summary>
        private void bntSearchNational_Click(object sender, EventArgs e)
        {
            // Only the list view is refilled, with its first result selected. _list_national and
            // the province tab's combo keep the full list.
            string name = txtNationalNameSearch.Text.Trim();
            Run(() => ShowList(lv_National, name != "" ? ParamService().SelectNationalByName(name) : ParamService().SelectAllNational(),
                0, n => n.Id, n => n.NationalName));
        }

        #endregion

        #region Tỉnh/TP

        private void Monitor_OnChangeProvince(DataChangedEvent e)
        {
            // Skipped while editing, as for the countries.
            if (provinceEditing) return;
            LoadProvince((e.Entity as ProvinceEntity).Id);
        }

        private void Monitor_OnDeleteProvince(DataChangedEvent e)
        {
            if (provinceEditing) return;
            // Example: Ids 2, 5 and 9 with 5 deleted select 2.
            LoadProvince(IdBefore(_list_province.Select(p => p.Id), (e.Entity as ProvinceEntity).Id));
            LoadProvinceInfor();
        }

        /// <summary>
        /// Loads the provinces into their list, selecting that Id, and into the districts' combo.
        /// </summary>
        public void LoadProvince(int id)
        {
            _list_province = ParamService().SelectAllProvince();
            ShowList(lv_Province, _list_province, id, p => p.Id, p => p.ProvinceName);
            cbb_Province.DisplayMember = "ProvinceName";
            cbb_Province.ValueMember = "Id";
            // These provinces become the district tab's combo items.
            cbb_Province.DataSource = _list_province;
            // As with countries, this reselects the selected district's province in the rebound
            // combo.
            LoadDistrictInfor();
        }

        public void LoadProvinceInfor()
        {
            ProvinceEntity province = Selected(lv_Province) as ProvinceEntity;
            txtProvinceID.Text = province == null ? "" : province.Id.ToString();
            txtProvinceName.Text = province == null ? "" : province.ProvinceName;
            // The combo moves only when the province has a country; otherwise it keeps its earlier
            // selection.
            if (province != null && province.National != null)
                cbb_National.SelectedValue = province.National.Id;
        }

        public void EnableControlsProvince(bool enable)
        {
            provinceEditing = enable;
            EnableControls(enable, lv_Province, txtProvinceName, bt_AddProvince, bt_ModifyProvince, bt_DeleteProvince, bt_SaveProvince, bt_CancelProvince);
            // The country combo is part of the province being edited, so it opens only in edit
            // mode; while browsing it follows the selected province.
            cbb_National.Enabled = enable;
        }

        private void lv_Province_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadProvinceInfor();
        }

        private void bt_AddProvince_Click(object sender, EventArgs e)
        {
            EnableControlsProvince(true);
            lv_Province.SelectedItems.Clear();
            // As for countries, Save computes this Id again.
            txtProvinceID.Text = NewId(ParamService().SelectAllProvince().Select(p => p.Id)).ToString();
            txtProvinceName.Text = "";
            txtProvinceName.Focus();
        }

        private void bt_ModifyProvince_Click(object sender, EventArgs e)
        {
            if (SelectedOrAsk(lv_Province, "tỉnh/thành phố", "sửa") != null)
            {
                EnableControlsProvince(true);
                txtProvinceName.Focus();
            }
        }

        private void bt_DeleteProvince_Click(object sender, EventArgs e)
        {
            ProvinceEntity province = SelectedOrAsk(lv_Province, "tỉnh/thành phố", "xóa") as ProvinceEntity;
            if (province != null && ConfirmDelete())
            {
                // The reload comes through Monitor_OnDeleteProvince, not from here.
                if (Run(() => ParamService().DeleteProvince(province)))
                    this.SetDirty(true);
            }
        }

        private void bt_SaveProvince_Click(object sender, EventArgs e)
        {
            // A country must also be picked, since the combo can be empty or have no selection; at
            // most one message is shown.
            if (Refused(txtProvinceName.Text.Trim() == "", "Tên tỉnh/thành phố không được để trống!", txtProvinceName)
                || Refused(cbb_National.SelectedItem == null, "Bạn hãy chọn quốc gia!", cbb_National))
                return;
            EnableControlsProvince(false);
            bool saved = Run(() =>
            {
                ProvinceEntity selected = Selected(lv_Province) as ProvinceEntity;
                ProvinceEntity province = new ProvinceEntity();
                province.ProvinceName = txtProvinceName.Text;
                // SelectedItem is a NationalEntity from _list_national, the combo's DataSource.
                province.National = cbb_National.SelectedItem as NationalEntity;
                if (selected != null)
                {
                    province.Id = selected.Id;
                    ParamService().UpdateProvince(province);
                }
                else
                {
                    province.Id = NewId(ParamService().SelectAllProvince().Select(p => p.Id));
                    ParamService().InsertProvince(province);
                }
            });
            // A save that failed and showed its error goes back to edit mode, unsaved.
            if (!saved)
            {
                EnableControlsProvince(true);
                return;
            }
            this.SetDirty(true);
        }

        private void bt_CancelProvince_Click(object sender, EventArgs e)
        {
            // Leaving edit mode re-enables the list and clears the editing flag before the reload
            // below.
            EnableControlsProvince(false);
            // As for the countries.
            ProvinceEntity province = Selected(lv_Province) as ProvinceEntity;
            LoadProvince(province == null ? 0 : province.Id);
            LoadProvinceInfor();
        }

        private void bntSearchProvince_Click(object sender, EventArgs e)
        {
            string name = txtProvinceNameSearch.Text.Trim();
            // As for countries, _list_province and the district combo keep the full list.
            Run(() => ShowList(lv_Province, name != "" ? ParamService().SelectProvinceByName(name) : ParamService().SelectAllProvince(),
                0, p => p.Id, p => p.ProvinceName));
        }

        #endregion

        #region Quận/Huyện

        private void Monitor_OnChangeDistrict(DataChangedEvent e)
        {
            // Skipped while editing, as for the countries.
            if (districtEditing) return;
            LoadDistrict((e.Entity as DistrictEntity).Id);
        }

        private void Monitor_OnDeleteDistrict(DataChangedEvent e)
        {
            if (districtEditing) return;
            // The Ids come from the list as it was before the reload; no lower Id gives 0 and the
            // first row.
            LoadDistrict(IdBefore(_list_district.Select(d => d.Id), (e.Entity as DistrictEntity).Id));
            LoadDistrictInfor();
        }

        public void LoadDistrict(int id)
        {
            // Districts feed no other tab's combo, so unlike the other loaders no further boxes
            // are refilled.
            _list_district = ParamService().SelectAllDistrict();
            ShowList(lv_District, _list_district, id, d => d.Id, d => d.DistrictName);
        }

        public void LoadDistrictInfor()
        {
            DistrictEntity district = Selected(lv_District) as DistrictEntity;
            txtDistrictID.Text = district == null ? "" : district.Id.ToString();
            txtDistrictName.Text = district == null ? "" : district.DistrictName;
            // The province combo moves only when the district has a province; otherwise it keeps
            // its earlier selection.
            if (district != null && district.Province != null)
                cbb_Province.SelectedValue = district.Province.Id;
        }

        public void EnableControlsDistrict(bool enable)
        {
            districtEditing = enable;
            EnableControls(enable, lv_District, txtDistrictName, bt_AddDistrict, bt_ModifyDistrict, bt_DeleteDistrict, bt_SaveDistrict, bt_CancelDistrict);
            // The province combo opens only while a district is edited, since Save reads the
            // province from it.
            cbb_Province.Enabled = enable;
        }

        private void lv_District_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDistrictInfor();
        }

        private void bt_AddDistrict_Click(object sender, EventArgs e)
        {
            EnableControlsDistrict(true);
            lv_District.SelectedItems.Clear();
            // The shown Id is a preview; Save computes it again.
            txtDistrictID.Text = NewId(ParamService().SelectAllDistrict().Select(d => d.Id)).ToString();
            txtDistrictName.Text = "";
            txtDistrictName.Focus();
        }

        private void bt_ModifyDistrict_Click(object sender, EventArgs e)
        {
            if (SelectedOrAsk(lv_District, "quận/huyện", "sửa") != null)
            {
                EnableControlsDistrict(true);
                txtDistrictName.Focus();
            }
        }

        private void bt_DeleteDistrict_Click(object sender, EventArgs e)
        {
            DistrictEntity district = SelectedOrAsk(lv_District, "quận/huyện", "xóa") as DistrictEntity;
            if (district != null && ConfirmDelete())
            {
                // The list is reloaded by Monitor_OnDeleteDistrict, not here; the form is marked
                // dirty only on success.
                if (Run(() => ParamService().DeleteDistrict(district)))
                    this.SetDirty(true);
            }
        }

        private void bt_SaveDistrict_Click(object sender, EventArgs e)
        {
            // A district needs both a name and a province; || stops at the first one missing.
            if (Refused(txtDistrictName.Text.Trim() == "", "Tên quận/huyện không được để trống!", txtDistrictName)
                || Refused(cbb_Province.SelectedItem == null, "Bạn hãy chọn tỉnh/thành phố!", cbb_Province))
                return;
            EnableControlsDistrict(false);
            bool saved = Run(() =>
            {
                DistrictEntity selected = Selected(lv_District) as DistrictEntity;
                DistrictEntity district = new DistrictEntity();
                district.DistrictName = txtDistrictName.Text;
                // SelectedItem is a ProvinceEntity from _list_province, the combo's DataSource.
                district.Province = cbb_Province.SelectedItem as ProvinceEntity;
                if (selected != null)
                {
                    district.Id = selected.Id;
                    ParamService().UpdateDistrict(district);
                }
                else
                {
                    // The Id comes from a fresh fetch, not from the Id box; for example, stored
                    // Ids 3 and 10 give 11.
                    district.Id = NewId(ParamService().SelectAllDistrict().Select(d => d.Id));
                    ParamService().InsertDistrict(district);
                }
            });
            // A save that failed and showed its error goes back to edit mode, unsaved.
            if (!saved)
            {
                EnableControlsDistrict(true);
                return;
            }
            // Marked dirty only when the insert or update succeeded.
            this.SetDirty(true);
        }

        private void bt_CancelDistrict_Click(object sender, EventArgs e)
        {
            EnableControlsDistrict(false);
            // As for the countries.
            DistrictEntity district = Selected(lv_District) as DistrictEntity;
            // After Add nothing is selected, so 0 reloads with the first row.
            LoadDistrict(district == null ? 0 : district.Id);
            LoadDistrictInfor();
        }

        private void bntSearchDistrict_Click(object sender, EventArgs e)
        {
            string name = txtDistrictNameSearch.Text.Trim();
            // A blank search text shows every district; the first row of the result is selected.
            Run(() => ShowList(lv_District, name != "" ? ParamService().SelectDistrictByName(name) : ParamService().SelectAllDistrict(),
                0, d => d.Id, d => d.DistrictName));
        }

        #endregion
    }
}
