/*
 * Maintains the clinic's list of materials: it shows them in a list view, fills the detail boxes
 * from the chosen row, and adds, edits, deletes and searches materials through the param services
 * from AbstractServiceFactory. Data flows from SelectAllParamMaterials into the _list_Materials
 * cache, from the cache into list rows whose Tag holds each entity, and from the selected row into
 * the text boxes. The editing flag, set only by EnableControls, switches between view mode and
 * edit mode and makes the Monitor handlers leave the list alone during an add or change. Save
 * takes the update path when a row is selected and the insert path when Add has cleared the
 * selection, so the selection that Add or Modify leaves behind decides what Save does.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Monitors.Handlers;
using Monitors.Events;

using AppcationExceptions;
using Translator;

using BaseImplementModule.Commons.Forms;
using ISevicesLib.Factories;
using Entities;
using SupportLibrary.Forms;
using ISevicesLib;
using ParamManager.Commons;

namespace ParamManager.Functions.Forms
{
    public partial class ParamMaterial : BaseDialog
    {
        /// <summary>
        /// Cache of all materials from the last LoadParamMaterial() call; the list rows are built
        /// from it and the delete handler searches it. It starts as an empty list so Count checks
        /// work before the first load. Search results are shown without replacing it.
        /// </summary>
        IList<MaterialsEntity> _list_Materials = new List<MaterialsEntity>();
        // True while a material is added or modified; the monitor handlers then leave the list as it is.
        private bool editing = false;

        public ParamMaterial()
        {
            InitializeComponent();
            // The function id is set after InitializeComponent, once the controls exist.
            this.FunctionID = Constants.MATERIAL_PARAM_MANAGER_ID;
        }


        #region Monitor

        /// <summary>
        /// Called through the BaseDialog override; it hooks the three Monitor change events, so the
        /// list follows inserts, updates and deletes that the services report.
        /// </summary>
        public override void connectHandler()
        {
            // Sets the header style of column 0, the Id column, to ListViewSorter's StaticText.
            lv_Material.setColumnStyle(0, ListViewSorter.HeaderStyles.StaticText);

            Monitor.OnInsertMaterials += Monitor_OnInsertMaterials;
            Monitor.OnUpdateMaterials += Monitor_OnUpdateMaterials;
            Monitor.OnDeleteMaterials += Monitor_OnDeleteMaterials;
        }
        void Monitor_OnInsertMaterials(DataChangedEvent e)
        {
            // While a material is added or modified the list is locked and left as it is, since
            // selecting another row would make Save update that row.
            if (editing) return;
            // The cache is refreshed before rows are rebuilt so the new material is among them.
            // Save sets editing to false before it calls the service, so a notice raised for the
            // form's own insert is not skipped by the guard above.
            LoadParamMaterial();

            MaterialsEntity material = e.Entity as MaterialsEntity;
            // Rebuilds the rows with the inserted Id selected; if that Id is not in the cache,
            // LoadParamMaterial falls back to the first row.
            LoadParamMaterial(material.Id);
        }
        /// <summary>
        /// Reloads the cache so the changed values show, then keeps the updated Id selected.
        /// </summary>
        void Monitor_OnUpdateMaterials(DataChangedEvent e)
        {
            // Left as it is while a material is edited, as on insert.
            if (editing) return;
            LoadParamMaterial();
            MaterialsEntity material = e.Entity as MaterialsEntity;
            LoadParamMaterial(material.Id);
        }
        void Monitor_OnDeleteMaterials(DataChangedEvent e)
        {
            // Left as it is while a material is edited, as on insert.
            if (editing) return;
            LoadParamMaterial();

            MaterialsEntity materialDel = e.Entity as MaterialsEntity;
            // Picks the closest remaining Id below the deleted one so the selection stays near
            // where the deleted row was. The cache was reloaded first, so the deleted Id is no
            // longer in it. The loop stops at the first Id that is not below the deleted Id, so it
            // expects the cache to be in ascending Id order. For example, if 2, 4 and 7 remain
            // after deleting 5, smallestGap starts at 3, Id 2 gives 3 (no change), Id 4 gives 1 (chosen),
            // and Id 7 ends the loop, so 4 is selected. If the deleted Id was the smallest, smallestGap is
            // negative, the loop breaks at once, and the first item stays selected.
            // An empty cache after the reload leaves nothing to pick, and the fields are cleared.
            if (_list_Materials.Count == 0)
            {
                // Passing 0 with an empty cache leaves the list with no rows, and
                // LoadParamMaterialInfor then writes blanks and a price of 0.
                LoadParamMaterial(0);
                LoadParamMaterialInfor();
                return;
            }
            int smallestGap = materialDel.Id - _list_Materials[0].Id;
            int idToSelect = _list_Materials[0].Id;

            for (int i = 0; i < _list_Materials.Count; i++)
            {
                if (_list_Materials[i].Id < materialDel.Id)
                {
                    if ((materialDel.Id - _list_Materials[i].Id) < smallestGap)
                    {
                        smallestGap = materialDel.Id - _list_Materials[i].Id;
                        idToSelect = _list_Materials[i].Id;
                    }
                }
                else break;
            }

            // Only the selection is set here; the detail boxes follow from it rather than from a
            // direct call.
            LoadParamMaterial(idToSelect);
        }

        #endregion


        #region Loading methods

        public override void LoadData()
        {
            try
            {
                // The order matters: the cache must be filled before the rows are built from it,
                // and the rows must exist before the details are read from the selection.
                LoadParamMaterial();
                // 0 is passed so that, unless some material has Id 0, no row matches and the
                // fallback in LoadParamMaterial(int) selects the first row.
                LoadParamMaterial(0);
                LoadParamMaterialInfor();

                // Starts in view mode, with Add, Modify and Delete on and the input boxes, Save
                // and Cancel off.
                EnableControls(false);

                // This runs after EnableControls(false), which turns Add, Modify and Delete on;
                // run in the other order, read-only mode would be undone.
                if (IsReadOnly)
                {
                    bt_Add.Enabled = false;
                    bt_Delete.Enabled = false;
                    bt_Modify.Enabled = false;
                    bt_Cancel.Enabled = false;
                    bt_Save.Enabled = false;
                }
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Nạp danh sách vật liệu phòng khám
        /// </summary>
        public void LoadParamMaterial()
        {
            // Clears the rows but does not refill them; callers follow with LoadParamMaterial(int)
            // to rebuild the list from the new cache.
            lv_Material.Items.Clear();
            AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices paramServices = abstractServiceFactory.CreateParamServices();
            //Lưu lại list
            _list_Materials = paramServices.SelectAllParamMaterials();
        }

        /// <summary>
        /// Rebuilds every row from the cache; each row shows Id and name and keeps the entity
        /// itself in Tag, the same object held in _list_Materials. The row whose Id equals
        /// idMaterial is marked selected before it is added.
        /// </summary>
        public void LoadParamMaterial(int idMaterial)
        {
            MaterialsEntity material = null;
            ListViewItem item = null;
            lv_Material.Items.Clear();

            if (_list_Materials.Count > 0)
            {
                for (int i = 0; i < _list_Materials.Count; i++)
                {
                    material = _list_Materials[i];
                    item = new ListViewItem(new string[] { material.Id.ToString(), material.MaterialsName });
                    item.Tag = material;
                    if (idMaterial == material.Id)
                    {
                        item.Selected = true;
                    }
                    lv_Material.Items.Add(item);
                }
            }

            // When no Id matched, for example idMaterial 0, and the list has rows, the first row
            // is selected so the detail boxes always have a source when the list is not empty.
            if (lv_Material.SelectedItems.Count <= 0 && lv_Material.Items.Count > 0)
            {
                this.lv_Material.Items[0].Selected = true;
            }

            // Reapplies the list view's sort after the rows are added.
            lv_Material.ReSort();
        }

        /// <summary>
        /// Nạp thông tin về vật liệu phòng khám đc chọn
        /// </summary>
        public void LoadParamMaterialInfor()
        {
            MaterialsEntity material = null;

            // With rows present, the details come from the selected row, or from the first row
            // when nothing is selected; with no rows, the boxes are blanked and the price set to
            // "0".
            if (lv_Material.Items.Count > 0)
            {
                if (lv_Material.SelectedItems.Count > 0)
                {
                    try
                    {
                        material = lv_Material.SelectedItems[0].Tag as MaterialsEntity;
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        material = lv_Material.Items[0].Tag as MaterialsEntity;
                    }
                    catch { }
                }

                txtIdMaterial.Text = material.Id.ToString();
                txtNameMaterial.Text = material.MaterialsName;
                txtDescription.Text = material.Description;
                txtUnit.Text = material.UnitType;
                txtPrice.Text = material.Price.ToString();
            }
            else
            {
                txtIdMaterial.Text = "";
                txtNameMaterial.Text = "";
                txtDescription.Text = "";
                txtUnit.Text = "";
                txtPrice.Text = "0";
            }
        }

        /// <summary>
        /// Cho phép nhập dữ liệu hoặc không
        /// </summary>
        /// <param name="enable"></param>
        public void EnableControls(bool enable)
        {
            // This flag is the one the Monitor handlers check, so edit mode and skipped change
            // notices always switch together.
            editing = enable;
            this.bt_Add.Enabled = !enable;
            this.bt_Modify.Enabled = !enable;
            this.bt_Delete.Enabled = !enable;

            this.bt_Cancel.Enabled = enable;
            this.bt_Cancel.Visible = enable;

            this.bt_Save.Enabled = enable;
            this.bt_Save.Visible = enable;

            // The list is disabled while editing so the selection cannot move; Save reads that
            // selection to choose between update and insert.
            lv_Material.Enabled = !enable;
            lv_Material.Focus();
            lv_Material.TabIndex = 0;

            // The Id box is not switched here; Modify disables it and Cancel enables it again.
            this.txtDescription.Enabled = enable;
            this.txtNameMaterial.Enabled = enable;
            this.txtPrice.Enabled = enable;
            this.txtUnit.Enabled = enable;
        }

        #endregion


        #region Control events

        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        //--> Sự kiện chọn
        private void lv_Material_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection change copies the chosen material's fields into the detail boxes.
            LoadParamMaterialInfor();
        }

        //--> Sư kiện bấm nút thêm
        private void bt_Add_Click(object sender, EventArgs e)
        {
            // Enter edit mode first so the list is locked and Monitor notices are skipped while
            // the blank form is filled.
            EnableControls(true);
            //Lấy lại item trước đó và bỏ chọn
            try
            {
                // Clearing the selection is what sends Save down the insert path and makes
                // TestMaterialIDCode compare against no selected Id. With nothing selected,
                // SelectedItems[0] throws and the empty catch ignores it.
                lv_Material.SelectedItems[0].Selected = false;
            }
            catch { }

            #region Tạo id mới
            // Shows the next Id only as a preview; InsertOrUpdateMaterialParam takes a fresh one
            // from the service at save time.
            int id = CreateNewMaterialParamID();
            txtIdMaterial.Text = id.ToString();
            #endregion

            txtNameMaterial.Text = "";
            txtNameMaterial.Focus();
            txtDescription.Text = "";
            txtPrice.Text = "0";
            txtUnit.Text = "";
        }

        private bool checkpermission()
        {
            // A non-null result names another function that is being edited in the main frame.
            Communication.Function.IFunction function = this.Module.Mainframe.mainframeIsEdit();
            if (function == null)
                //kiem tra hien dang soan thao chuc nang nao. neu khac chuc nang hien tai thi yeu cau phai ket thuc soan thao truoc
                return true;

            // Yes ends that editing through the main frame and allows this form to go on; No
            // returns false.
            DialogResult result = SupportLibrary.Forms.ExMessageBox.Show("Chức năng " + function.FunctionName + " đang soạn thảo, bạn phải kết thúc soạn thảo!", "Thông báo", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                this.Module.Mainframe.endEditOnMainframe();
                return true;
            }
            else
                return false;
        }

        //--> Kiểm tra thông tin nhập vào
        public bool CheckDataInput()
        {
            // The checks run in a fixed order (Id, duplicate Id, name, name length, unit, price)
            // and stop at the first failure, which shows a message, keeps edit mode on and focuses
            // the field. Only when every check passes is true returned.
            bool isValid = false;
            try
            {
                if (txtIdMaterial.Text == "")
                {
                    ExMessageBox.Show("Bạn phải nhập mã vật liêu phòng khám!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControls(true);
                    txtIdMaterial.Focus();
                }
                else
                {
                    //Kiểm tra mã vật liệu phòng khám
                    if (TestMaterialIDCode(txtIdMaterial.Text))
                    {
                        ExMessageBox.Show("Mã này đã tồn tại!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        EnableControls(true);
                        txtIdMaterial.Focus();
                    }
                    else
                    {
                        //Kiểm tra tên vật liệu phòng khám
                        if (txtNameMaterial.Text.Trim() == "")
                        {
                            ExMessageBox.Show("Tên vật liệu phòng khám không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            EnableControls(true);
                            txtNameMaterial.Focus();
                        }
                        else
                        {
                            // The length is measured after trimming, so 55 characters with leading
                            // and trailing spaces may still pass.
                            if (txtNameMaterial.Text.Trim().Length > 50)
                            {
                                ExMessageBox.Show("Bạn không được phép nhập quá 50 ký tự.!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                EnableControls(true);
                                txtNameMaterial.Text = "";
                                txtNameMaterial.Focus();
                            }
                            else
                            {
                                //Kiểm tra kiểu đơn vị tương ứng
                                if (txtUnit.Text.Trim() == "")
                                {
                                    ExMessageBox.Show("Đơn vị của vật liệu không được để trống.!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    EnableControls(true);
                                    txtUnit.Text = "";
                                    txtUnit.Focus();
                                }
                                else
                                {
                                    //Kiểm tra đơn giá tương ứng
                                    if (txtPrice.Text.Trim() == "")
                                    {
                                        ExMessageBox.Show("Giá vật liệu không được để trống.!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        EnableControls(true);
                                        txtPrice.Text = "0";
                                        txtPrice.Focus();
                                    }
                                    else isValid = true;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception during validation leaves isValid false, so Save treats it as
                // invalid input.
                ex.ToString();
            }
            return isValid;
        }

        //--> Test mã vật liệu phòng khám
        public bool TestMaterialIDCode(string MaterialIDCode)
        {
            bool isDuplicate = false;
            try
            {
                string selectedId = "";

                AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices paramServices = abstractServiceFactory.CreateParamServices();
                IList<MaterialsEntity> materials = paramServices.SelectAllParamMaterials();

                MaterialsEntity material = null;
                if (lv_Material.SelectedItems.Count > 0)
                {
                    material = lv_Material.SelectedItems[0].Tag as MaterialsEntity;
                    selectedId = material.Id.ToString();
                }

                for (int i = 0; i < materials.Count; i++)
                {
                    if (materials[i].Id.ToString().Equals(MaterialIDCode))
                        if (!materials[i].Id.ToString().Equals(selectedId))
                        {
                            isDuplicate = true;
                            break;
                        }
                }
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isDuplicate;
        }

        //--> Sự kiện lưu
        private void bt_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Edit mode is left before validation so that, if the service is called, editing
                // is already false and the handlers above will reload the list.
                EnableControls(false);
                // Invalid input returns the form to edit mode with the typed values kept.
                if (CheckDataInput())
                {
                    // A material that was not saved keeps the form in edit mode.
                    if (!InsertOrUpdateMaterialParam())
                    {
                        EnableControls(true);
                        return;
                    }
                    // The form is marked dirty only after the material was saved.
                    SetDirty(true);
                }
                else
                {
                    EnableControls(true);
                }
            }
            catch (Exception ex) { ExMessageBox.Show(ex.ToString()); }
        }

        //--> Phương thức thêm hoặc cập nhật vật liệu phòng khám
        public bool InsertOrUpdateMaterialParam()
        {
            try
            {
                AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices paramServices = abstractServiceFactory.CreateParamServices();
                MaterialsEntity material = new MaterialsEntity();
                // A selected row means Modify; Add cleared the selection, so no row means insert.
                if (lv_Material.SelectedItems.Count > 0)
                {
                    // The Tag object is the cached entity itself, so its fields change in place
                    // before the update call; Cancel fetches the list again, which shows the
                    // values as the service returns them.
                    material = lv_Material.SelectedItems[0].Tag as MaterialsEntity;
                    // The Id box is read-only in the designer and disabled by Modify, so this
                    // normally writes back the same Id.
                    material.Id = Convert.ToInt32(txtIdMaterial.Text.Trim());
                    material.MaterialsName = txtNameMaterial.Text;
                    material.Description = txtDescription.Text;
                    try
                    {
                        // Every "." is stripped before conversion, so dots act as thousands
                        // separators: "12.500" becomes 12500. If conversion fails, a message is
                        // shown and nothing is saved.
                        material.Price = Convert.ToDecimal(txtPrice.Text.Trim().Replace(".", ""));
                    }
                    catch
                    {
                        MessageBox.Show("Dữ liệu nhập vào phải là số.!", "Thông báo.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    material.UnitType = txtUnit.Text;

                    // Update returns true only after this call returns; an exception from it ends
                    // in one of the catches and false.
                    paramServices.UpdateParamMaterials(material);
                }
                else
                {
                    // The next Id is computed from the service's current list, so it is the
                    // largest Id plus one at save time, not necessarily the Id shown when Add was
                    // pressed.
                    material.Id = CreateNewMaterialParamID();
                    material.MaterialsName = txtNameMaterial.Text;
                    material.Description = txtDescription.Text;
                    try
                    {
                        // Uses the same dot-stripping rule as the update branch, so "1.000" is
                        // saved as 1000. A failed conversion stops the insert the same way.
                        material.Price = Convert.ToDecimal(txtPrice.Text.Trim().Replace(".", ""));
                    }
                    catch
                    {
                        MessageBox.Show("Dữ liệu nhập vào phải là số.!", "Thông báo.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    material.UnitType = txtUnit.Text;

                    paramServices.InsertParamMaterials(material);
                }
                return true;
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        //--> Phương thức tạo mới id
        public int CreateNewMaterialParamID()
        {
            // The Id is the largest existing Id plus one: with Ids 2, 4 and 7 the loop ends at 7
            // and 8 is returned. An empty list, or one with only negative Ids, returns 1 since id
            // starts at 0.
            AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices paramServices = abstractServiceFactory.CreateParamServices();
            IList<MaterialsEntity> listParamMaterials = paramServices.SelectAllParamMaterials();
            int id = 0;
            try
            {
                for (int i = 0; i < listParamMaterials.Count; i++)
                {
                    if (id <= listParamMaterials[i].Id)
                        id = listParamMaterials[i].Id;
                }
                id = id + 1;
            }
            catch (Exception ex)
            {

                ExMessageBox.Show(ex.ToString());
            }
            return id;
        }

        //--> Sự kiện bấm nút hủy
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                EnableControls(false);
                // Undoes the Id box lock set by Modify.
                txtIdMaterial.Enabled = true;
                // The list, left as it was while editing, is fetched again and the chosen material
                // shown as stored; after Add, which cleared the selection, the first one.
                int id = lv_Material.SelectedItems.Count > 0 ? (lv_Material.SelectedItems[0].Tag as MaterialsEntity).Id : 0;
                LoadParamMaterial();
                LoadParamMaterial(id);
                LoadParamMaterialInfor();
            }
            catch (Exception exCancel) { ExMessageBox.Show(exCancel.ToString()); }
        }

        //--> Sự kiện bấm nút sửa
        private void bt_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                // Modify needs a selected row, since Save decides to update from that selection
                // and the Id box is then locked.
                if (lv_Material.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một vật liệu phòng khám cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The selection stays in place, so Save will take the update path for this
                // material.
                EnableControls(true);
                txtIdMaterial.Enabled = false;
                txtNameMaterial.Focus();
            }
            catch (Exception exModify)
            {
                ExMessageBox.Show(exModify.ToString());
            }
        }

        //Bắt sự kiện bấm nút xóa
        private void bt_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // Leaves edit mode before deleting so the Monitor delete handler, which checks
                // editing, can reload the list.
                EnableControls(false);
                // The form is marked dirty only when the material was deleted.
                if (DeleteMaterialParam())
                    SetDirty(true);
            }
            catch (Exception exDelete)
            {
                ExMessageBox.Show(exDelete.ToString());
            }
        }

        //--> Phương thức xóa vật liệu phòng khám
        public bool DeleteMaterialParam()
        {
            try
            {
                AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices paramServices = abstractServiceFactory.CreateParamServices();

                // Delete refuses without a selected row, refuses when any Act_Materials record
                // refers to the material, and asks for confirmation; only a Yes that reaches
                // DeleteParamMaterials returns true.
                if (lv_Material.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một vật liệu phòng khám cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                IBusinessServices businessServices = abstractServiceFactory.CreateBusinessServices();

                //Nếu vật liệu phòng khám đã đc sử dụng thì không cho xóa
                MaterialsEntity material = lv_Material.SelectedItems[0].Tag as MaterialsEntity;
                IList<Act_MaterialsEntity> listMaterialsEntity = businessServices.SelectAllAct_MaterialsByIdMaterial(material.Id);
                // One or more linked records block the delete.
                if (listMaterialsEntity.Count > 0)
                {
                    MessageBox.Show("Bạn không được phép xóa vì nó đang được sử dụng !", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                DialogResult rs = ExMessageBox.Show("Bạn chắc chắn muốn xóa vật liệu phòng khám này không ?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Answering No falls through to the final return false.
                if (rs == DialogResult.Yes)
                {
                    paramServices.DeleteParamMaterials(material);
                    return true;
                }
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        //--> Theo tên vật liệu phòng khám
        private void bntSearch_Click(object sender, EventArgs e)
        {
            SearchingParamMaterials();
        }

        /// <summary>
        /// Phương thức tìm kiếm
        /// </summary>
        private void SearchingParamMaterials()
        {
            // A blank or whitespace-only search term lists all materials; otherwise the service
            // search by trimmed name is used.
            AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices paramServices = abstractServiceFactory.CreateParamServices();
            try
            {
                IList<MaterialsEntity> listParamMaterials = null;
                if (txtMaterialNameSearch.Text.Trim() != "")
                {
                    listParamMaterials = paramServices.SelectParamMaterialByName(txtMaterialNameSearch.Text.Trim());
                    ViewAllParamMaterials(listParamMaterials);
                }
                else
                {
                    listParamMaterials = paramServices.SelectAllParamMaterials();
                    ViewAllParamMaterials(listParamMaterials);
                }
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Filters an in-memory list by exact Id equality, keeping every match in list order.
        /// </summary>
        private IList<MaterialsEntity> SelectParamMaterialByID(IList<MaterialsEntity> listParamMaterials, int materialId)
        {
            IList<MaterialsEntity> list = new List<MaterialsEntity>();
            for (int i = 0; i < listParamMaterials.Count; i++)
            {
                if (materialId == listParamMaterials[i].Id)
                {
                    list.Add(listParamMaterials[i]);
                }
            }

            return list;
        }

        /// <summary>
        /// Filters by exact, case-sensitive name equality. An empty name returns the input list
        /// itself rather than a copy.
        /// </summary>
        private IList<MaterialsEntity> SelectParamMaterialByName(IList<MaterialsEntity> listParamMaterials, string materialName)
        {
            IList<MaterialsEntity> list = new List<MaterialsEntity>();
            if (materialName != "")
            {
                for (int i = 0; i < listParamMaterials.Count; i++)
                {
                    if (materialName == listParamMaterials[i].MaterialsName)
                    {
                        list.Add(listParamMaterials[i]);
                    }
                }

                return list;
            }
            else return listParamMaterials;
        }

        /// <summary>
        /// Fills the rows from the given list without touching _list_Materials, selecting the first
        /// row. A null list leaves the view empty, and an empty list shows nothing selected.
        /// </summary>
        private void ViewAllParamMaterials(IList<MaterialsEntity> listParamMaterials)
        {
            lv_Material.Items.Clear();
            if (listParamMaterials != null)
            {
                ListViewItem item = null;
                for (int i = 0; i < listParamMaterials.Count; i++)
                {
                    item = new ListViewItem(new string[] { listParamMaterials[i].Id.ToString(), listParamMaterials[i].MaterialsName });
                    item.Tag = listParamMaterials[i];
                    if (i == 0) item.Selected = true;
                    lv_Material.Items.Add(item);
                }
            }
        }

        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void txtMaterialNameSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the search button.
            if (e.KeyCode == Keys.Enter)
            {
                SearchingParamMaterials();
            }
        }

        #endregion


    }
}
