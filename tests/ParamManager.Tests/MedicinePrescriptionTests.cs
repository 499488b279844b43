/*
 * Tests the two-tab medicine and prescription template screen. Private helpers add a medicine by
 * typing values into the medicine fields in a fixed order, read those fields back, and switch tabs
 * the way the screen expects. Another helper edits a cell of a template's medicine list through
 * the in-place editor the screen places over it. The tests cover add, search, modify and delete
 * for medicines and templates, double-click adding only in edit mode, saves that fail and must
 * keep the edit, and refused incomplete, duplicate or in-use records. Each test ends by checking
 * the store through Params.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Entities;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class MedicinePrescriptionTests : ScreenTest
    {
        /// <summary>
        /// This order is the order in which AddMedicine types values and Details returns them, so
        /// tests can compare a whole record as one array.
        /// </summary>
        private static readonly string[] MedicineFields = { "txtMedicineID", "txtMedicineName", "txt_UnitType", "txtStore", "txtSellPrice", "txtProducer", "txtServiceLife", "cbbUnitMedicine", "txtNote" };

        /// <summary>Add, fields in MedicineFields order, Save.</summary>
        private static void AddMedicine(Form form, params string[] values)
        {
            Click(form, "btAdd");
            // Only the first values.Length fields are typed, so AddMedicine(form, code, name)
            // fills just the code and the name. More than nine values would run past the array.
            for (int i = 0; i < values.Length; i++) Type(form, MedicineFields[i], values[i]);
            Click(form, "btSave");
        }

        private static string[] Details(Form form)
        {
            // Reads the Text of each control in MedicineFields order, including the combo box, so
            // the life unit comes back as its displayed text.
            return MedicineFields.Select(n => Get<Control>(form, n).Text).ToArray();
        }

        /// <summary>Clicks a tab of a tab control (the screen reloads a tab on the control's Click).</summary>
        private static void ShowTab(Form form, string tab)
        {
            var tabs = Get<TabControl>(form, "tabThuoc_MauDonThuoc");
            // SelectedTab is set first so that the Click handler finds the wanted page selected
            // when it reloads.
            tabs.SelectedTab = tabs.TabPages[tab];
            Raise(tabs, "OnClick", EventArgs.Empty);
        }

        /// <summary>Clicks a cell of the template's medicine list, types into the editor placed over it
        /// and ends with Enter (or by moving the focus elsewhere).</summary>
        private static void EditCell(Form form, string medicineCode, int column, string text, bool enter)
        {
            var list = Get<ListView>(form, "lv_PrescriptionMedicine");
            // Rows are found by their first column, the medicine code. First throws if that code
            // is not in the template.
            ListViewItem row = list.Items.Cast<ListViewItem>().First(i => i.Text == medicineCode);
            // x lands 2 pixels inside the wanted column: the row's left edge plus the widths of
            // all earlier columns. For column 2, with columns 0 and 1 of 80 and 150 pixels, x is
            // Left + 232.
            int x = row.Bounds.Left + 2 + list.Columns.Cast<ColumnHeader>().Where(c => c.Index < column).Sum(c => c.Width);
            Raise(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, row.Bounds.Top + 2, 0));
            // The mouse-up places an editor over the cell and focuses it, so ActiveControl is that
            // editor. The editor must open holding the cell's current text.
            Control editor = form.ActiveControl;
            Assert.Equal(row.SubItems[column].Text, editor.Text);
            editor.Text = text;
            if (enter) Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            else Get<Control>(form, "txt_PrescriptionDesInfo").Focus();
        }

        [Fact]
        public void MedicinesAreAddedShownModifiedSearchedAndDeleted()
        {
            Open<MedicinePrecsriptionModelForm>("MD_04_21", form =>
            {
                AddMedicine(form, "PARA", "Paracetamol", "viên", "500", "1000", "Việt Nam", "2", "Năm", "Giảm đau");
                AddMedicine(form, "AMOX", "Amoxicillin", "viên", "1500", "2500", "Ấn Độ", "18", "Tháng", "Kháng sinh");
                // The list sorts by code, so AMOX, added second, comes first.
                Assert.Equal(new[] { "AMOX", "PARA" }, Column(form, "lvMedicine", 0));

                // Modify works on the medicine just added and shown.
                Click(form, "btEdit");
                Type(form, "txtSellPrice", "3000");
                Click(form, "btSave");
                // No message at all so far: both adds and this edit passed validation.
                Assert.Empty(Messages);

                Pick(form, "lvMedicine", "PARA");
                Assert.Equal(new[] { "PARA", "Paracetamol", "viên", "500", "1000", "Việt Nam", "2", "Năm", "Giảm đau" }, Details(form));
                Click(form, "btEdit");
                Type(form, "txtSellPrice", "1200");
                // Cancel drops the typed 1200 and brings back the stored 1000.
                Click(form, "btCancel");
                Assert.Equal("1000", Get<Control>(form, "txtSellPrice").Text);

                Type(form, "txtNameSearchMedicine", "amox");
                Click(form, "bntSearchMedicine");
                Assert.Equal(new[] { "Amoxicillin" }, Column(form, "lvMedicine", 1));
                // The 3000 here confirms that the earlier Modify, made without a pick, changed
                // AMOX.
                Assert.Equal(new[] { "AMOX", "Amoxicillin", "viên", "1500", "3000", "Ấn Độ", "18", "Tháng", "Kháng sinh" }, Details(form));

                // Clearing the search text and searching again brings back the full list, so PARA
                // can be picked.
                Type(form, "txtNameSearchMedicine", "");
                Click(form, "bntSearchMedicine");
                Pick(form, "lvMedicine", "PARA");
                Click(form, "btDelete");
                Assert.Equal("Bạn có chắc chắn muốn xóa thuốc này không?", Messages.Last());
                Assert.Equal(new[] { "AMOX" }, Column(form, "lvMedicine", 0));
                // After PARA is deleted, the fields move to the remaining medicine.
                Assert.Equal("AMOX", Get<Control>(form, "txtMedicineID").Text);

                Click(form, "bntClose1");
                Assert.False(form.Visible);
            });
            MedicineEntity m = Params.SelectAllMedicine().Single();
            // The life unit typed as the combo text Tháng is stored as UnitLife 2. Prices and
            // service life reach the store as numbers.
            Assert.Equal(new object[] { "AMOX", "Amoxicillin", "viên", 1500m, 3000m, "Ấn Độ", 18, 2, "Kháng sinh" },
                new object[] { m.MedicineCode, m.MedicineName, m.UnitType, m.StorePrice, m.SellPrice, m.Country, m.ServiceLife, m.UnitLife, m.UsesOfMedicine });
        }

        [Fact]
        public void TemplatesAreAddedWithMedicinesEditedInPlaceSearchedModifiedAndDeleted()
        {
            Open<MedicinePrecsriptionModelForm>("MD_04_21", form =>
            {
                AddMedicine(form, "PARA", "Paracetamol", "viên", "500", "1000", "Việt Nam", "2", "Năm", "Giảm đau");
                AddMedicine(form, "AMOX", "Amoxicillin", "viên", "1500", "2500", "Ấn Độ", "18", "Tháng", "Kháng sinh");
                AddMedicine(form, "VITC", "Vitamin C", "viên", "200", "500", "Việt Nam", "1", "Năm", "Bổ sung");
                // Three medicines are added on the first tab so that the template tab has
                // something to pick from.
                ShowTab(form, "tabMauDonThuoc");

                Click(form, "bt_Add");
                Type(form, "txt_PrescriptionCodeInfo", "DT02");
                Type(form, "txt_PrescriptionNameInfo", "Nhổ răng");
                Type(form, "txt_PrescriptionDesInfo", "Sau nhổ răng");
                Type(form, "txt_MedicineName", "para");
                Click(form, "bt_MedicineSearch");
                // The medicine search narrows the picking list to names containing para, ignoring
                // case.
                Assert.Equal(new[] { "Paracetamol" }, Column(form, "lv_Medicine", 1));
                Pick(form, "lv_Medicine", "PARA");
                Click(form, "bt_Select");
                // Clicking the checkbox lists all medicines again in place of the search result.
                Raise(Get<CheckBox>(form, "cb_ShowMedicine"), "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "AMOX", "PARA", "VITC" }, Column(form, "lv_Medicine", 0));
                Pick(form, "lv_Medicine", "AMOX");
                Click(form, "bt_Select");
                // Amoxicillin gets quantity 10 committed by Enter and directions in column 3
                // committed by a focus move. Paracetamol's quantity 6 is also committed by a focus
                // move.
                EditCell(form, "AMOX", 2, "10", true);
                EditCell(form, "AMOX", 3, "Ngày 2 lần", false);
                EditCell(form, "PARA", 2, "6", false);
                Click(form, "bt_Save");
                // The template's lines are listed by code, AMOX before PARA, whatever order they
                // were selected in. PARA has no directions.
                Assert.Equal(new[] { "AMOX Amoxicillin 10 Ngày 2 lần", "PARA Paracetamol 6" }, Rows(form, "lv_PrescriptionMedicine"));

                // A second template whose code sorts first: the one just added is shown.
                Click(form, "bt_Add");
                Type(form, "txt_PrescriptionCodeInfo", "DT01");
                Type(form, "txt_PrescriptionNameInfo", "Bồi bổ");
                Pick(form, "lv_Medicine", "VITC");
                Click(form, "bt_Select");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "DT01", "DT02" }, Column(form, "lv_PrescriptionModel", 0));
                Assert.Equal("Bồi bổ", Get<Control>(form, "txt_PrescriptionNameInfo").Text);
                // VITC's quantity was never edited, so its line holds 0.
                Assert.Equal(new[] { "VITC Vitamin C 0" }, Rows(form, "lv_PrescriptionMedicine"));

                Type(form, "txt_PrescriptionModelNameSearch", "nhổ");
                Click(form, "bt_PrescriptionModelSearch");
                Assert.Equal(new[] { "DT02" }, Column(form, "lv_PrescriptionModel", 0));
                // Searching templates by name also shows the found template's details in the
                // fields.
                Assert.Equal("Sau nhổ răng", Get<Control>(form, "txt_PrescriptionDesInfo").Text);
                Type(form, "txt_PrescriptionModelNameSearch", "");
                Type(form, "txt_PrescriptionModelCodeSearch", "DT01");
                Click(form, "bt_PrescriptionModelSearch");
                Assert.Equal(new[] { "DT01" }, Column(form, "lv_PrescriptionModel", 0));
                Type(form, "txt_PrescriptionModelCodeSearch", "");
                // Both search boxes are cleared and searched again so that DT01 and DT02 are both
                // listed for picking.
                Click(form, "bt_PrescriptionModelSearch");

                // Modify DT02: Vitamin C in, Paracetamol out, a new quantity for Amoxicillin.
                Pick(form, "lv_PrescriptionModel", "DT02");
                Click(form, "bt_Modify");
                // The checkbox is clicked again so that VITC can be picked from the medicine list.
                Raise(Get<CheckBox>(form, "cb_ShowMedicine"), "OnClick", EventArgs.Empty);
                Pick(form, "lv_Medicine", "VITC");
                Click(form, "bt_Select");
                Pick(form, "lv_PrescriptionMedicine", "PARA");
                Click(form, "bt_DeleteMedicine");
                EditCell(form, "AMOX", 2, "20", true);
                EditCell(form, "VITC", 2, "5", true);
                Click(form, "bt_Save");
                // The fields stay on DT02, the template just saved, even though DT01 sorts first.
                Assert.Equal("Nhổ răng", Get<Control>(form, "txt_PrescriptionNameInfo").Text);
                Assert.Equal(new[] { "AMOX Amoxicillin 20 Ngày 2 lần", "VITC Vitamin C 5" }, Rows(form, "lv_PrescriptionMedicine"));

                Pick(form, "lv_PrescriptionModel", "DT01");
                Click(form, "bt_Delete");
                Assert.Equal("Bạn có chắc là xóa đơn thuốc này?", Messages.Last());
                Assert.Equal(new[] { "DT02" }, Column(form, "lv_PrescriptionModel", 0));
                // After DT01 is deleted, the fields show the remaining template, DT02.
                Assert.Equal("Nhổ răng", Get<Control>(form, "txt_PrescriptionNameInfo").Text);

                Click(form, "bntClose2");
                Assert.False(form.Visible);
            });
            ParamPrescriptionEntity p = Params.SelectAllParamPrescription(true).Single();
            // A saved template is stamped with the signed-in employee from MemoryStore as its
            // doctor.
            Assert.Equal(ISevicesLib.MemoryStore.SignedInEmployeeId, p.DoctorID);
            // VITC's directions were never set, so its text ends in a space after the quantity 5.
            Assert.Equal(new[] { "AMOX 20 Ngày 2 lần", "VITC 5 " },
                p.FKtbParamPrescription_Medicine.Select(l => l.Medicine.MedicineCode + " " + l.Quantity + " " + l.DirectionsForUse));
        }

        [Fact]
        public void ADoubleClickInTheMedicineListAddsToTheTemplateOnlyWhileItIsEdited()
        {
            // Each medicine uses its code as its name, and the template starts with no lines.
            foreach (string code in new[] { "PARA", "IBU" }) Params.SaveMedicine(new MedicineEntity { MedicineCode = code, MedicineName = code });
            Params.InsertParamPrescriptionWithParamPrescription_MedicineList(
                new ParamPrescriptionEntity { ParamPrescriptionCode = "DT01", ParamPrescriptionName = "Giảm đau" }, new List<ParamPrescription_MedicineEntity>());
            Open<MedicinePrecsriptionModelForm>("MD_04_21", form =>
            {
                ShowTab(form, "tabMauDonThuoc");
                Raise(Get<CheckBox>(form, "cb_ShowMedicine"), "OnClick", EventArgs.Empty);
                // Outside edit mode the medicine list is disabled, so a double-click there cannot
                // add anything.
                Assert.False(Get<ListView>(form, "lv_Medicine").Enabled);

                Click(form, "bt_Modify");
                Assert.True(Get<ListView>(form, "lv_Medicine").Enabled);
                Pick(form, "lv_Medicine", "IBU");
                // The double-click is raised on the list itself with IBU picked, and adds IBU to
                // the template being edited.
                Raise(Get<ListView>(form, "lv_Medicine"), "OnDoubleClick", EventArgs.Empty);
                Click(form, "bt_Save");
            });
            Assert.Equal(new[] { "IBU" }, Params.SelectAllParamPrescription(true).Single().FKtbParamPrescription_Medicine.Select(l => l.Medicine.MedicineCode));
        }

        [Fact]
        public void ASaveThatFailsKeepsTheEditAndLeavesTheStoredValuesShown()
        {
            // Both medicines start named code plus 1 with store price 500, so the shown name tells
            // whether an edit was saved.
            foreach (string code in new[] { "PARA", "IBU" }) Params.SaveMedicine(new MedicineEntity { MedicineCode = code, MedicineName = code + " 1", StorePrice = 500 });
            Open<MedicinePrecsriptionModelForm>("MD_04_21", form =>
            {
                // A price that is not a number stops the save; Cancel shows the stored medicine.
                Pick(form, "lvMedicine", "PARA");
                Click(form, "btEdit");
                Type(form, "txtMedicineName", "PARA 2");
                // A store price written in words is refused before anything is written.
                Type(form, "txtStore", "năm trăm");
                Click(form, "btSave");
                Assert.Equal("Giá nhập phải là số!", Messages.Last());
                Click(form, "btCancel");
                Assert.Equal("PARA 1", Get<Control>(form, "txtMedicineName").Text);

                // Another user deletes IBU meanwhile: the refused update is reported, the edit stays.
                Pick(form, "lvMedicine", "IBU");
                Click(form, "btEdit");
                Type(form, "txtMedicineName", "IBU 2");
                // The record is deleted directly through Params, as another user would do, between
                // Edit and Save.
                Params.DeleteMedicine(Params.SelectAllMedicine().Single(m => m.MedicineCode == "IBU"));
                Click(form, "btSave");
                Assert.Contains("Không tìm thấy thuốc", Messages.Last());
                // Save still being visible means the form stayed in edit mode after the refused
                // update.
                Assert.True(Get<Button>(form, "btSave").Visible);
                Click(form, "btCancel");

                // A template whose quantity is left blank is not saved, and stays in edit mode.
                ShowTab(form, "tabMauDonThuoc");
                Click(form, "bt_Add");
                Type(form, "txt_PrescriptionCodeInfo", "DT01");
                Type(form, "txt_PrescriptionNameInfo", "Giảm đau");
                Raise(Get<CheckBox>(form, "cb_ShowMedicine"), "OnClick", EventArgs.Empty);
                Pick(form, "lv_Medicine", "PARA");
                Click(form, "bt_Select");
                // Enter commits an empty quantity, which the save below refuses.
                EditCell(form, "PARA", 2, "", true);
                Click(form, "bt_Save");
                Assert.StartsWith("Lỗi không xác định", Messages.Last());
                Assert.True(Get<Button>(form, "bt_Save").Visible);
                EditCell(form, "PARA", 2, "2", true);
                Click(form, "bt_Save");
            });
            // The text is code plus quantity, PARA and 2. The PARA 2 rename typed earlier was
            // cancelled and never stored.
            Assert.Equal("PARA 2", Params.SelectAllParamPrescription(true).Single().FKtbParamPrescription_Medicine.Select(l => l.Medicine.MedicineCode + " " + l.Quantity).Single());
        }

        [Fact]
        public void IncompleteOrDuplicateEntriesAndDeletesOfRecordsInUseAreRefused()
        {
            var para = new MedicineEntity { MedicineCode = "PARA", MedicineName = "Paracetamol" };
            Params.SaveMedicine(para);
            var template = new ParamPrescriptionEntity { ParamPrescriptionCode = "DT01", ParamPrescriptionName = "Giảm đau" };
            Params.InsertParamPrescriptionWithParamPrescription_MedicineList(template,
                new List<ParamPrescription_MedicineEntity> { new ParamPrescription_MedicineEntity { Medicine = para, Quantity = 6 } });
            Params.InsertExamineType(new ExamineTypeEntity { ExamineTypeName = "Nhổ răng", ParamPrescription = template }, new List<ExamineType_ParamActEntity>());
            Open<MedicinePrecsriptionModelForm>("MD_04_21", form =>
            {
                // The fields open on the only stored medicine.
                Assert.Equal("Paracetamol", Get<Control>(form, "txtMedicineName").Text);
                AddMedicine(form, "PARA", "Paracetamol 2");
                // The duplicate PARA is refused and the edit stays open, so the code can be
                // retyped in place.
                Assert.Equal("Mã thuốc này đã có rồi!", Messages.Last());
                Type(form, "txtMedicineID", "IBU");
                Type(form, "txtMedicineName", "");
                Click(form, "btSave");
                Assert.Equal("Thiếu thông tin tên thuốc!", Messages.Last());
                Click(form, "btCancel");
                Pick(form, "lvMedicine", "PARA");
                Click(form, "btDelete");
                // Deleting a medicine that a template uses is refused, and PARA stays listed.
                Assert.Contains("mẫu đơn thuốc", Messages.Last());
                Assert.Equal(new[] { "PARA" }, Column(form, "lvMedicine", 0));

                ShowTab(form, "tabMauDonThuoc");
                Click(form, "bt_Add");
                Click(form, "bt_Save");
                // Save on a new template with no code is refused before any other check shown
                // here.
                Assert.Equal("Bạn hãy nhập mã cho đơn thuốc!", Messages.Last());
                Type(form, "txt_PrescriptionCodeInfo", "DT01");
                Type(form, "txt_PrescriptionNameInfo", "Giảm đau 2");
                Click(form, "bt_Save");
                // DT01 is already stored, so the same code is refused even with a different name.
                Assert.Equal("Mã này đã tồn tại, bạn phải nhập mã khác!", Messages.Last());
                Click(form, "bt_Cancel");
                // Delete with no pick acts on DT01, the only template, and is refused because an
                // examine type uses it.
                Click(form, "bt_Delete");
                Assert.Equal("Đơn thuốc này đã dùng cho một kiểu khám nên không thể xóa!", Messages.Last());
                Assert.Equal(new[] { "DT01" }, Column(form, "lv_PrescriptionModel", 0));
            });
            // Both stores still hold a single record after all the refusals.
            Assert.Single(Params.SelectAllMedicine());
            Assert.Single(Params.SelectAllParamPrescription(true));
        }
    }
}
