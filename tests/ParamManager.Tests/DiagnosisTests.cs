/*
 * Runs the diagnosis screen through adding, a refused empty save, searching, modifying and
 * deleting, then checks what the parameter store kept. The two diagnoses stored first use ids 2
 * and 5, so the new one must take the id after the highest rather than the count plus one.
 */
using System.Linq;
using System.Windows.Forms;
using Entities;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class DiagnosisTests : ScreenTest
    {
        [Fact]
        public void DiagnosesAreAddedSearchedModifiedAndDeleted()
        {
            Params.InsertDiagnosis(new DiagnosisEntity { Id = 2, Name = "Sâu răng" });
            Params.InsertDiagnosis(new DiagnosisEntity { Id = 5, Name = "Viêm nướu" });
            Open<DiagnosisForm>("MD_04_25", form =>
            {
                Assert.Equal(new[] { "Sâu răng", "Viêm nướu" }, Column(form, "lv_Diagnosis", 1));

                Click(form, "bt_Add");
                // Ids 2 and 5 are stored, so 6 is one past the highest id, where the count plus
                // one would give 3.
                Assert.Equal("6", Get<TextBox>(form, "txtID").Text);
                Click(form, "bt_Save");
                Assert.Equal("Tên chẩn đoán không được để trống!", Messages.Last());
                Type(form, "txtName", "Mòn men răng");
                Type(form, "txtDescription", "Do axit");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "Sâu răng", "Viêm nướu", "Mòn men răng" }, Column(form, "lv_Diagnosis", 1));
                Assert.Equal("Mòn men răng", Get<TextBox>(form, "txtName").Text);

                // Lower-case 'viêm' matches 'Viêm nướu', so the search ignores case.
                Type(form, "txtDiagnosisNameSearch", "viêm");
                Click(form, "bntSearch");
                Assert.Equal(new[] { "Viêm nướu" }, Column(form, "lv_Diagnosis", 1));
                Pick(form, "lv_Diagnosis", "Viêm nướu");
                Click(form, "bt_Modify");
                Type(form, "txtName", "Viêm nha chu");
                Click(form, "bt_Save");
                Assert.Contains("Viêm nha chu", Column(form, "lv_Diagnosis", 1));
                Assert.Equal("Viêm nha chu", Get<TextBox>(form, "txtName").Text);

                Type(form, "txtDiagnosisNameSearch", "sâu");
                // Pressing Enter in the search box searches just as the search button does.
                Press(form, "txtDiagnosisNameSearch", Keys.Enter);
                Assert.Equal(new[] { "Sâu răng" }, Column(form, "lv_Diagnosis", 1));
                // Nothing is picked first, yet the filtered list's one row, 'Sâu răng', is the one
                // that goes.
                Click(form, "bt_Delete");
                Assert.Equal("Bạn có chắc chắn muốn xoá hay không?", Messages.Last());
                // After the delete the list shows every remaining diagnosis, not just the search
                // hits.
                Assert.Equal(new[] { "Viêm nha chu", "Mòn men răng" }, Column(form, "lv_Diagnosis", 1));

                Assert.True(ClickCloses(form, "bt_Close"));
            });
            var stored = Params.SelectAllDiagnosisEntity();
            // Checked in the store: id 5 kept, id 6 added and id 2 deleted.
            Assert.Equal(new[] { 5, 6 }, stored.Select(d => d.Id));
            Assert.Equal(new[] { "Viêm nha chu", "Mòn men răng" }, stored.Select(d => d.Name));
            Assert.Equal("Do axit", stored[1].Description);
        }
    }
}
