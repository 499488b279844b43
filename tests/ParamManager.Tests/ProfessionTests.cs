/*
 * Covers the profession screen: rows seeded through Params before it opens appear in its list, and
 * the tests add, modify, search, delete, check codes and watch the list's enabled state during
 * editing. A delete is refused when a patient in MemoryStore refers to the profession. A save is
 * refused when its code already exists in the store, even if the current search shows no rows.
 */
using System.Linq;
using System.Windows.Forms;
using Entities;
using ISevicesLib;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class ProfessionTests : ScreenTest
    {
        [Fact]
        public void ProfessionsAreAddedModifiedSearchedAndDeleted()
        {
            Params.InsertProfession(new ProfessionEntity { ProfessionIDCode = "GV", ProfessionName = "Giáo viên" });
            Open<ProfessionManagerForm>("MD_04_01", form =>
            {
                // The seeded profession is in the list as soon as the screen opens.
                Assert.Equal(new[] { "Giáo viên" }, Column(form, "lv_Profession", 1));

                Click(form, "bt_Add");
                Type(form, "txt_ProfessionIDCode", "BS");
                Type(form, "txt_ProfessionName", "Bác sĩ");
                Click(form, "bt_Save");
                // BS, added later, is listed before GV, so the list is not in insertion order.
                Assert.Equal(new[] { "BS", "GV" }, Column(form, "lv_Profession", 0));

                Pick(form, "lv_Profession", "BS");
                Click(form, "bt_Modify");
                Type(form, "txt_ProfessionName", "Bác sĩ nha khoa");
                Click(form, "bt_Save");
                Assert.Contains("Bác sĩ nha khoa", Column(form, "lv_Profession", 1));

                Type(form, "txtNameSearch", "giáo");
                Click(form, "bntSearch");
                Assert.Equal(new[] { "Giáo viên" }, Column(form, "lv_Profession", 1));

                Type(form, "txtNameSearch", "");
                Click(form, "bntSearch");
                Pick(form, "lv_Profession", "BS");
                Click(form, "bt_Delete");
                // Checks all collected messages, not only the last one.
                Assert.Contains("Bạn có chắc là xóa nghề nghiệp này?", Messages);
                Assert.Equal(new[] { "GV" }, Column(form, "lv_Profession", 0));
            });
            Assert.Equal(new[] { "Giáo viên" }, Params.SelectAllProfession().Select(p => p.ProfessionName));
        }

        [Fact]
        public void TheListIsLockedWhileAProfessionIsEdited()
        {
            Params.InsertProfession(new ProfessionEntity { ProfessionIDCode = "GV", ProfessionName = "Giáo viên" });
            Params.InsertProfession(new ProfessionEntity { ProfessionIDCode = "KS", ProfessionName = "Kỹ sư" });
            Open<ProfessionManagerForm>("MD_04_01", form =>
            {
                Pick(form, "lv_Profession", "GV");
                Click(form, "bt_Modify");
                // The list is disabled while a row is being modified, and Cancel enables it again.
                Assert.False(Get<ListView>(form, "lv_Profession").Enabled);
                Click(form, "bt_Cancel");
                Assert.True(Get<ListView>(form, "lv_Profession").Enabled);
            });
        }

        [Fact]
        public void SaveWithoutNameAndDeleteOfAProfessionInUseAreRefused()
        {
            var teacher = new ProfessionEntity { ProfessionIDCode = "GV", ProfessionName = "Giáo viên" };
            Params.InsertProfession(teacher);
            // This patient refers to the GV profession, which makes GV in use and gets its delete
            // refused below.
            MemoryStore.Patients.Add(new PatientEntity { Id = 1, Profession = teacher });
            Open<ProfessionManagerForm>("MD_04_01", form =>
            {
                Click(form, "bt_Add");
                Type(form, "txt_ProfessionIDCode", "KS");
                Click(form, "bt_Save");
                Assert.Equal("Bạn hãy nhập tên nghề nghiệp!", Messages.Last());

                // Cancel leaves add mode so GV can be picked. The refused save stored nothing, as
                // the final count of one shows.
                Click(form, "bt_Cancel");
                Pick(form, "lv_Profession", "GV");
                Click(form, "bt_Delete");
                Assert.Equal("Nghề nghiệp này không thể xóa vì có bệnh nhân thuộc nhóm này!", Messages.Last());
            });
            Assert.Single(Params.SelectAllProfession());
        }

        [Fact]
        public void TheCheckButtonTellsWhetherTheCodeIsFree()
        {
            Params.InsertProfession(new ProfessionEntity { ProfessionIDCode = "GV", ProfessionName = "Giáo viên" });
            Open<ProfessionManagerForm>("MD_04_01", form =>
            {
                Click(form, "bt_Add");
                // The code is typed in lower case yet matches GV, so the check ignores case. A
                // code already taken is also cleared from the box.
                Type(form, "txt_ProfessionIDCode", "gv");
                Click(form, "bt_Check");
                Assert.Equal("Mã này đã tồn tại!", Messages.Last());
                Assert.Equal("", Get<TextBox>(form, "txt_ProfessionIDCode").Text);

                Type(form, "txt_ProfessionIDCode", "KS");
                Click(form, "bt_Check");
                Assert.Equal("Mã này chưa có, bạn có thể dùng được!", Messages.Last());
            });
        }

        [Fact]
        public void EnterInTheSearchBoxSearches()
        {
            Params.InsertProfession(new ProfessionEntity { ProfessionIDCode = "GV", ProfessionName = "Giáo viên" });
            Params.InsertProfession(new ProfessionEntity { ProfessionIDCode = "BS", ProfessionName = "Bác sĩ" });
            Open<ProfessionManagerForm>("MD_04_01", form =>
            {
                Type(form, "txtNameSearch", "bác");
                // Enter raised as a KeyDown on the search box runs the same search as the search
                // button.
                Press(form, "txtNameSearch", Keys.Enter);
                Assert.Equal(new[] { "Bác sĩ" }, Column(form, "lv_Profession", 1));
                // button1 closes the screen without the closing being cancelled.
                Assert.True(ClickCloses(form, "button1"));
            });
        }

        [Fact]
        public void ACodeInUseIsRefusedAfterASearchThatFoundNothing()
        {
            Params.InsertProfession(new ProfessionEntity { ProfessionIDCode = "GV", ProfessionName = "Giáo viên" });
            Open<ProfessionManagerForm>("MD_04_01", form =>
            {
                // This search finds no rows, so GV is not in the list when the duplicate code is
                // typed. The refusal shows the check looks at the store, not at the list.
                Type(form, "txtNameSearch", "kỹ sư");
                Click(form, "bntSearch");
                Click(form, "bt_Add");
                Type(form, "txt_ProfessionIDCode", "GV");
                Type(form, "txt_ProfessionName", "Giảng viên");
                Click(form, "bt_Save");
                Assert.Equal("Mã này đã tồn tại!", Messages.Last());
            });
            Assert.Single(Params.SelectAllProfession());
        }
    }
}
