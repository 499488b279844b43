/*
 * Tests the clinical record screen. The first test seeds records with gaps in their ids, then runs
 * add, search by button and by Enter, modify and delete, and checks ids, names and description in
 * the store. The second test inserts a record from outside while an add is pending, and checks
 * that the save still adds a new record.
 */
using System.Linq;
using System.Windows.Forms;
using Entities;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class MedicalHistoryTests : ScreenTest
    {
        [Fact]
        public void ConditionsAreAddedSearchedModifiedAndDeleted()
        {
            Params.InsertClinicalRecord(new ClinicalRecordEntity { Id = 3, ClinicalRecordName = "Tiểu đường" });
            Params.InsertClinicalRecord(new ClinicalRecordEntity { Id = 7, ClinicalRecordName = "Huyết áp cao" });
            Open<MedicalHistoryForm>("MD_04_09", form =>
            {
                Assert.Equal(new[] { "Tiểu đường", "Huyết áp cao" }, Column(form, "lv_ClinicalRecord", 1));

                Click(form, "bt_Add");
                // The proposed id is the highest stored id plus one, 7 + 1 = 8, not the record
                // count plus one.
                Assert.Equal("8", Get<TextBox>(form, "txtID").Text);
                Click(form, "bt_Save");
                Assert.Equal("Tên Bệnh lý không được để trống!", Messages.Last());
                Type(form, "txtName", "Hen suyễn");
                Type(form, "txtDescription", "Mang theo thuốc xịt");
                Click(form, "bt_Save");
                // The list keeps store order, so the new record comes after 3 and 7.
                Assert.Equal(new[] { "3", "7", "8" }, Column(form, "lv_ClinicalRecord", 0));
                Assert.Equal("Hen suyễn", Get<TextBox>(form, "txtName").Text);

                Type(form, "txtClinicalRecordNameSearch", "tiểu");
                Click(form, "bntSearch");
                Assert.Equal(new[] { "Tiểu đường" }, Column(form, "lv_ClinicalRecord", 1));
                Pick(form, "lv_ClinicalRecord", "Tiểu đường");
                Click(form, "bt_Modify");
                Type(form, "txtName", "Tiểu đường type 2");
                Click(form, "bt_Save");
                Assert.Contains("Tiểu đường type 2", Column(form, "lv_ClinicalRecord", 1));
                Assert.Equal("Tiểu đường type 2", Get<TextBox>(form, "txtName").Text);

                Type(form, "txtClinicalRecordNameSearch", "huyết");
                // Enter in the search box runs the same search as the search button.
                Press(form, "txtClinicalRecordNameSearch", Keys.Enter);
                Assert.Equal(new[] { "Huyết áp cao" }, Column(form, "lv_ClinicalRecord", 1));
                // Delete with no pick removes the only record the search found, Huyết áp cao.
                Click(form, "bt_Delete");
                Assert.Equal("Bạn có chắc chắn muốn xoá hay không?", Messages.Last());
                // After the delete the list shows every remaining record again, not just the
                // search result.
                Assert.Equal(new[] { "Tiểu đường type 2", "Hen suyễn" }, Column(form, "lv_ClinicalRecord", 1));

                Assert.True(ClickCloses(form, "bt_Close"));
            });
            var stored = Params.SelectAllClinicalRecordEntity();
            Assert.Equal(new[] { 3, 8 }, stored.Select(c => c.Id));
            Assert.Equal(new[] { "Tiểu đường type 2", "Hen suyễn" }, stored.Select(c => c.ClinicalRecordName));
            Assert.Equal("Mang theo thuốc xịt", stored[1].Description);
        }

        [Fact]
        public void AnotherUsersInsertDuringAddDoesNotTurnSaveIntoAnUpdate()
        {
            Params.InsertClinicalRecord(new ClinicalRecordEntity { Id = 3, ClinicalRecordName = "Tiểu đường" });
            Open<MedicalHistoryForm>("MD_04_09", form =>
            {
                Click(form, "bt_Add");
                // This insert lands between Add and Save, with an id above the 4 the form proposed
                // from the stored 3.
                Params.InsertClinicalRecord(new ClinicalRecordEntity { Id = 10, ClinicalRecordName = "Dị ứng" });
                Type(form, "txtName", "Hen suyễn");
                Click(form, "bt_Save");
            });
            // Three names prove that the pending add became an insert and that neither stored
            // record was overwritten.
            Assert.Equal(new[] { "Tiểu đường", "Dị ứng", "Hen suyễn" }, Params.SelectAllClinicalRecordEntity().Select(c => c.ClinicalRecordName));
        }
    }
}
