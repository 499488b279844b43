/*
 * Drives the procedure screen, the procedure-group screen and the treatment-template screen
 * through their menu function IDs, clicking and typing as a user would. Each test then checks both
 * what the list views show and what the data store holds once the screen has closed. Within a test
 * every step depends on the state the previous one left: the selected row, the search filter and
 * the rows already saved. The third test opens two screens one after the other, so a procedure
 * saved on the first must be read back from the store by the second.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Entities;
using Entities.PrimaryKeys;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class ProcedureTests : ScreenTest
    {
        [Fact]
        public void ProceduresAreAddedModifiedSearchedAndDeleted()
        {
            Open<ActParamManagerForm>("MD_04_03", form =>
            {
                // The two prices are typed in different forms, plain digits and dot-grouped. Both
                // come back in the list with dot grouping, so 200000 is shown as 200.000, under
                // the vi-VN culture the base class sets.
                foreach (var act in new[] { new[] { "NR", "Nhổ răng", "200000" }, new[] { "TR", "Trám răng", "1.500.000" } })
                {
                    Click(form, "bt_Add");
                    Type(form, "txtCode", act[0]);
                    Type(form, "txtName", act[1]);
                    Type(form, "txtPrice", act[2]);
                    Click(form, "bt_Save");
                }
                Assert.Equal(new[] { "200.000", "1.500.000" }, Column(form, "lv_ParamAct", 2));
                // After two saves the ID box shows 2, which is the ID the second procedure is
                // stored under, as the final store check shows.
                Assert.Equal("2", Get<TextBox>(form, "txtID").Text);

                Click(form, "bt_Add");
                Type(form, "txtName", "Lấy cao răng");
                Click(form, "bt_Save");
                Assert.Equal("Bạn phải nhập mã thủ thuật!", Messages.Last());
                Type(form, "txtCode", "CR");
                // A name of a single space is refused like an empty one, so the name check ignores
                // blanks.
                Type(form, "txtName", " ");
                Click(form, "bt_Save");
                Assert.Equal("Tên thủ thuật không được để trống!", Messages.Last());
                Click(form, "bt_Cancel");
                // Still two rows after Cancel, so neither refused save stored anything.
                Assert.Equal(2, Column(form, "lv_ParamAct", 0).Length);

                Pick(form, "lv_ParamAct", "TR");
                Click(form, "bt_Modify");
                Type(form, "txtName", "Trám răng sâu");
                Type(form, "txtPrice", "1.800.000");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "Nhổ răng", "Trám răng sâu" }, Column(form, "lv_ParamAct", 1));

                // Lower-case 'trám' finds 'Trám răng sâu', so the search ignores case. With one
                // row found, the detail boxes show that row's price.
                Type(form, "txtNameSearch", "trám");
                Click(form, "bntSearch");
                Assert.Equal(new[] { "TR" }, Column(form, "lv_ParamAct", 0));
                Assert.Equal("1.800.000", Get<TextBox>(form, "txtPrice").Text);

                // Links procedure ID 2, which is TR and still the selected row, to an examine type
                // so that the delete below is refused.
                Params.InsertExamineType(new ExamineTypeEntity { ExamineTypeName = "Trám" },
                    new[] { new ExamineType_ParamActEntity { Id = new ExamineType_ParamActPK { ParamActID = 2 } } });
                Click(form, "bt_Delete");
                Assert.Contains("vì kiểu khám đang sử dụng", Messages.Last());

                // Clearing the filter brings NR back into the list so it can be picked.
                Type(form, "txtNameSearch", "");
                Click(form, "bntSearch");
                Pick(form, "lv_ParamAct", "NR");
                // With No the confirmation text is still shown, but the row stays.
                Answer = DialogResult.No;
                Click(form, "bt_Delete");
                Assert.Equal("Bạn có chắc chắn muốn xoá hay không?", Messages.Last());
                Assert.Equal(2, Column(form, "lv_ParamAct", 0).Length);
                Answer = DialogResult.Yes;
                Click(form, "bt_Delete");
                Assert.Equal(new[] { "TR" }, Column(form, "lv_ParamAct", 0));
                Click(form, "bt_Close");
                Assert.False(form.Visible);
            });
            ParamActEntity stored = Params.SelectAllParamAct().Single();
            // The price typed as 1.800.000 is stored as the decimal 1800000, and the modified name
            // is kept under ID 2.
            Assert.Equal(new object[] { 2, "TR", "Trám răng sâu", 1800000m }, new object[] { stored.Id, stored.ParamActCode, stored.ParamActName, stored.Price });
        }

        [Fact]
        public void ProcedureGroupsAreAddedModifiedSearchedAndDeleted()
        {
            Open<RelativeParamActForm>("MD_04_10", form =>
            {
                foreach (string name in new[] { "Nhổ răng", "Chỉnh nha" })
                {
                    Click(form, "bt_Add");
                    Type(form, "txtName", name);
                    Click(form, "bt_Save");
                }
                Assert.Equal(new[] { "1", "2" }, Column(form, "lv_RelativeParamAct", 0));

                Click(form, "bt_Add");
                Click(form, "bt_Save");
                Assert.Equal("Tên họ thủ thuật không được để trống!", Messages.Last());
                Click(form, "bt_Cancel");

                Pick(form, "lv_RelativeParamAct", "Chỉnh nha");
                Click(form, "bt_Modify");
                Type(form, "txtDescription", "Niềng răng");
                Click(form, "bt_Save");

                Type(form, "txtNameSearch", "chỉnh");
                Click(form, "bntSearch");
                Assert.Equal(new[] { "Chỉnh nha" }, Column(form, "lv_RelativeParamAct", 1));
                Assert.Equal("Niềng răng", Get<TextBox>(form, "txtDescription").Text);

                // No row is picked here: Delete removes the single row the search left. Afterwards
                // the list shows every remaining row rather than the filtered result.
                Click(form, "bt_Delete");
                Assert.Equal("Bạn có chắc chắn muốn xoá hay không?", Messages.Last());
                Assert.Equal(new[] { "Nhổ răng" }, Column(form, "lv_RelativeParamAct", 1));
            });
            Assert.Equal(new[] { "Nhổ răng" }, Params.SelectAllRelativeParamAct().Select(r => r.Name));
        }

        [Fact]
        public void AProcedureAddedHereCanBePickedInATreatmentTemplate()
        {
            Open<ActParamManagerForm>("MD_04_03", form =>
            {
                Click(form, "bt_Add");
                Type(form, "txtCode", "NR");
                Type(form, "txtName", "Nhổ răng");
                Type(form, "txtPrice", "250.000");
                Click(form, "bt_Save");
            });
            Open<ExamineParam>("MD_04_08", form =>
            {
                ComboBox prescriptions = Get<ComboBox>(form, "cbb_Precription");
                // Waits up to 500 rounds of 10 ms, pumping messages each time, until the
                // prescription box has a data source, before touching the screen.
                for (int i = 0; prescriptions.DataSource == null && i < 500; i++) { Application.DoEvents(); Thread.Sleep(10); }
                Click(form, "bt_Add");
                Pick(form, "lv_SearchActlist", "Nhổ răng");
                Click(form, "bt_ChooseAct");
                Type(form, "txt_ExamineName", "Nhổ");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "250.000" }, Column(form, "lv_ActList", 3));
            });
            Assert.Equal("Nhổ răng", Params.SelectAllExamineType(false).Single().FKExamineType_ParamAct.Single().ParamAct.ParamActName);
        }
    }
}
