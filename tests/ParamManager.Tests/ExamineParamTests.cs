/*
 * Drives the examine-type screen, where a type has a name, a description, a list of procedures and
 * a prescription template. The constructor stores two medicines, a template using both and three
 * priced procedures for every test. Each test first waits for the screen to finish its background
 * load, then adds, reopens, modifies, searches and deletes types and checks the procedures and
 * template the store keeps. The other tests check that clearing the procedures of an unsaved new
 * type leaves the selected type's list intact. They also check that an empty name, or deleting a
 * type used by an examination, is refused.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Entities;
using ISevicesLib;
using Xunit;
using ExamineParamForm = ParamManager.Functions.Forms.ExamineParam;

namespace ParamManager.Tests
{
    public class ExamineParamTests : ScreenTest
    {
        /// <summary>
        /// Kept so the first test can check that the saved type points to this template's Id.
        /// </summary>
        private ParamPrescriptionEntity template;

        /// <summary>Two medicines, a prescription template using both, three procedures.</summary>
        public ExamineParamTests()
        {
            var para = new MedicineEntity { MedicineCode = "PARA", MedicineName = "Paracetamol", UsesOfMedicine = "Giảm đau" };
            var amox = new MedicineEntity { MedicineCode = "AMOX", MedicineName = "Amoxicillin", UsesOfMedicine = "Kháng sinh" };
            Params.SaveMedicine(para);
            Params.SaveMedicine(amox);
            template = new ParamPrescriptionEntity { ParamPrescriptionCode = "DT01", ParamPrescriptionName = "Sau nhổ răng", DoctorID = MemoryStore.SignedInEmployeeId };
            Params.InsertParamPrescriptionWithParamPrescription_MedicineList(template, new List<ParamPrescription_MedicineEntity>
            {
                new ParamPrescription_MedicineEntity { Medicine = para, Quantity = 6, DirectionsForUse = "Khi đau" },
                new ParamPrescription_MedicineEntity { Medicine = amox, Quantity = 10, DirectionsForUse = "Ngày 2 lần" }
            });
            // Prices 200000 and 300000 are what the reopened screen shows as '200.000' and
            // '300.000'.
            Params.InsertParamAct(new ParamActEntity { ParamActCode = "NR", ParamActName = "Nhổ răng", Price = 200000 });
            Params.InsertParamAct(new ParamActEntity { ParamActCode = "TR", ParamActName = "Trám răng", Price = 300000 });
            Params.InsertParamAct(new ParamActEntity { ParamActCode = "CV", ParamActName = "Cạo vôi", Price = 150000 });
        }

        /// <summary>Opens the screen and lets the Worker's callback fill the template list first.</summary>
        private static void OpenLoaded(Action<ExamineParamForm> drive)
        {
            Open<ExamineParamForm>("MD_04_08", form =>
            {
                // Pumps messages until the form drops its wait cursor, so the Worker callback
                // posted to this thread can run; after 5000 ms the loop gives up and the assert
                // fails.
                var wait = Stopwatch.StartNew();
                while (form.UseWaitCursor && wait.ElapsedMilliseconds < 5000) Application.DoEvents();
                Assert.False(form.UseWaitCursor);
                drive(form);
            });
        }

        private static void ShowTab(Form form, string page)
        {
            // Selects a page of tab_ActMedicine by key, which for TabPages is the page's Name.
            var tabs = Get<TabControl>(form, "tab_ActMedicine");
            tabs.SelectedTab = tabs.TabPages[page];
        }

        [Fact]
        public void TemplatesAreAddedWithProceduresAndPrescriptionShownModifiedSearchedAndDeleted()
        {
            OpenLoaded(form =>
            {
                Click(form, "bt_Add");
                Type(form, "txt_ExamineName", "Nhổ răng khôn");
                Type(form, "txt_ExamineDiscription", "Răng số 8");
                Type(form, "txt_ActName", "răng");
                Click(form, "bt_SearchAct");
                // 'răng' matches 'Nhổ răng' and 'Trám răng' but not 'Cạo vôi'.
                Assert.Equal(new[] { "Nhổ răng", "Trám răng" }, Column(form, "lv_SearchActlist", 1));
                Pick(form, "lv_SearchActlist", "NR");
                Click(form, "bt_ChooseAct");
                Pick(form, "lv_SearchActlist", "TR");
                Click(form, "bt_ChooseAct");
                ShowTab(form, "tabPage3");
                Type(form, "cbb_Precription", "Sau nhổ răng");
                // Choosing the template fills in its medicines, AMOX before PARA, the reverse of
                // the order they were stored in.
                Assert.Equal(new[] { "AMOX", "PARA" }, Column(form, "lv_MedicineList", 0));
                Click(form, "bt_Save");
                Click(form, "bt_Add");
                Type(form, "txt_ExamineName", "Cạo vôi răng");
                ShowTab(form, "tabPage2");
                // 'CV' was not among the 'răng' hits, so this pick needs the search list to hold
                // it again by now.
                Pick(form, "lv_SearchActlist", "CV");
                Click(form, "bt_ChooseAct");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "Nhổ răng khôn", "Cạo vôi răng" }, Column(form, "lv_ExamineList", 1));
                // The second type saved takes id 2 and is still shown after its save.
                Assert.Equal("2", Get<Control>(form, "txt_ExamineId").Text);
            });
            // Reopened: the first template comes up with its procedures, prescription and medicines.
            OpenLoaded(form =>
            {
                Assert.Equal(new[] { "1", "2" }, Column(form, "lv_ExamineList", 0));
                Assert.Equal("Nhổ răng khôn", Get<Control>(form, "txt_ExamineName").Text);
                Assert.Equal(new[] { "Nhổ răng", "Trám răng" }, Column(form, "lv_ActList", 1));
                // Column 3 shows prices with '.' grouping the thousands.
                Assert.Equal(new[] { "200.000", "300.000" }, Column(form, "lv_ActList", 3));
                ShowTab(form, "tabPage3");
                Assert.Equal("Sau nhổ răng", Get<Control>(form, "cbb_Precription").Text);
                // Each row gives a medicine's code, name, use, quantity and directions on one
                // line.
                Assert.Equal(new[] { "AMOX Amoxicillin Kháng sinh 10 Ngày 2 lần", "PARA Paracetamol Giảm đau 6 Khi đau" },
                    Rows(form, "lv_MedicineList"));

                ShowTab(form, "tabPage2");
                Click(form, "bt_Modify");
                Type(form, "txt_ExamineName", "Nhổ răng số 8");
                // TR is swapped for CV, so the saved type ends up with NR and CV.
                Pick(form, "lv_ActList", "TR");
                Click(form, "bt_RemoveAct");
                Pick(form, "lv_SearchActlist", "CV");
                Click(form, "bt_ChooseAct");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "Nhổ răng số 8", "Cạo vôi răng" }, Column(form, "lv_ExamineList", 1));

                Type(form, "txtNameSearch", "cạo");
                Click(form, "bntSearch");
                Assert.Equal(new[] { "Cạo vôi răng" }, Column(form, "lv_ExamineList", 1));
                // After the search, the procedures list shows the hit's own procedure, 'Cạo vôi'.
                Assert.Equal(new[] { "Cạo vôi" }, Column(form, "lv_ActList", 1));
                // Deletes the searched 'Cạo vôi răng', leaving only 'Nhổ răng số 8' in the store.
                Click(form, "bt_Delete");
                Assert.Equal("Bạn có chắc muốn xóa không?", Messages.Last());
                Assert.Empty(Column(form, "lv_ExamineList", 1));

                Click(form, "bt_Close");
                Assert.False(form.Visible);
            });
            ExamineTypeEntity kept = Params.SelectAllExamineType(false).Single();
            Assert.Equal("Nhổ răng số 8", kept.ExamineTypeName);
            Assert.Equal(new[] { "CV", "NR" }, kept.FKExamineType_ParamAct.Select(l => l.ParamAct.ParamActCode).OrderBy(c => c));
            // The prescription chosen when adding is still linked after the modify.
            Assert.Equal(template.Id, kept.ParamPrescription?.Id);
        }

        [Fact]
        public void ClearingTheProceduresOfANewTemplateLeavesTheSelectedTemplateItsProcedures()
        {
            // NR and CV are linked to the stored type; TR is left out so the test can add it to a
            // new type.
            var links = Params.SelectAllParamAct().Where(a => a.ParamActCode != "TR")
                .Select(a => new ExamineType_ParamActEntity { ParamAct = a }).ToList();
            Params.InsertExamineType(new ExamineTypeEntity { ExamineTypeName = "Cạo vôi, nhổ răng" }, links);
            OpenLoaded(form =>
            {
                Click(form, "bt_Add");
                Type(form, "txt_ActName", "trám");
                Click(form, "bt_SearchAct");
                Pick(form, "lv_SearchActlist", "TR");
                Click(form, "bt_ChooseAct");
                // TR is added to the unsaved new type, its list is cleared and the add is
                // cancelled; the selected stored type must come back with CV and NR, not an empty
                // list.
                Click(form, "bt_DeleteActAll");
                Click(form, "bt_Cancel");
                Assert.Equal(new[] { "CV", "NR" }, Column(form, "lv_ActList", 0));

                Click(form, "bt_Modify");
                Type(form, "txt_ExamineDiscription", "Hai thủ thuật");
                Click(form, "bt_Save");
            });
            // The modify made after the cancel saved with both procedures still linked.
            Assert.Equal(new[] { "CV", "NR" }, Params.SelectAllExamineType(false).Single()
                .FKExamineType_ParamAct.Select(l => l.ParamAct.ParamActCode).OrderBy(c => c));
        }

        [Fact]
        public void SaveWithoutNameAndDeleteOfATemplateUsedByAnExaminationAreRefused()
        {
            var type = new ExamineTypeEntity { ExamineTypeName = "Nhổ răng" };
            Params.InsertExamineType(type, new List<ExamineType_ParamActEntity>());
            // An examination that uses the type is what makes its delete refused.
            MemoryStore.Examinations.Add(new ExaminationEntity { Id = 1, ExamineType = type });
            OpenLoaded(form =>
            {
                Click(form, "bt_Add");
                Click(form, "bt_Save");
                Assert.Equal("Thiếu thông tin tên kiểu khám", Messages.Last());
                // Cancelling leaves the add, so the delete acts on the stored type.
                Click(form, "bt_Cancel");
                Click(form, "bt_Delete");
                Assert.Equal("Không được xóa kiểu khám này", Messages.Last());
                Assert.Equal(new[] { "Nhổ răng" }, Column(form, "lv_ExamineList", 1));
            });
            // The refused delete kept the type in the store.
            Assert.Single(Params.SelectAllExamineType(false));
        }
    }
}
