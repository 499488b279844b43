/*
 * Drives the other-expense screen through xUnit tests built on the ScreenTest helpers. Records are
 * seeded through Params, the form is opened by its function code and driven by control names, and
 * after the form closes the stored records are checked again. One test runs the full list, add,
 * search, modify and delete cycle. The other checks that an entry with no name is refused and
 * nothing is stored.
 */
using System.Linq;
using System.Windows.Forms;
using Entities;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class ExpenseOtherTests : ScreenTest
    {
        [Fact]
        public void ExpensesAreListedByIdAddedSearchedModifiedAndDeleted()
        {
            // Ten records seeded in order get the ids 1 to 10, so the next record added is
            // expected to show 11 in the first column.
            for (int i = 1; i <= 10; i++)
                Params.InsertExpenseOther(new ExpenseOtherEntity { ExpenseOtherName = "Khoản " + i });
            Open<frmExpenseOtherForm>("MD_04_13", form =>
            {
                Assert.Equal(Enumerable.Range(1, 10).Select(i => i.ToString()), Column(form, "lv_ExpenseOther", 0));

                Click(form, "bt_Add");
                Type(form, "txtName", "Tiền điện");
                Type(form, "txtDescription", "Hằng tháng");
                Click(form, "bt_Save");
                Assert.Equal("11", Column(form, "lv_ExpenseOther", 0).Last());

                Type(form, "txtNameSearch", "điện");
                Click(form, "bntSearch");
                Assert.Equal(new[] { "Tiền điện" }, Column(form, "lv_ExpenseOther", 1));
                Assert.Equal("Hằng tháng", Get<Control>(form, "txtDescription").Text);
                Click(form, "bt_Modify");
                Type(form, "txtName", "Tiền điện nước");
                Click(form, "bt_Save");
                Assert.Contains("Tiền điện nước", Column(form, "lv_ExpenseOther", 1));

                Pick(form, "lv_ExpenseOther", "Tiền điện nước");
                Click(form, "bt_Delete");
                // Single proves the delete prompt is the only message shown in the whole run.
                // Afterwards the count is back to 10 because the record added here is the one
                // removed.
                Assert.Equal("Bạn có chắc chắn muốn xoá hay không?", Messages.Single());
                Assert.Equal(10, Column(form, "lv_ExpenseOther", 0).Length);

                Click(form, "bt_Close");
                Assert.False(form.Visible);
            });
            Assert.Equal(10, Params.SelectAllExpenseOtherEntity().Count);
        }

        [Fact]
        public void SaveWithoutNameIsRefused()
        {
            Open<frmExpenseOtherForm>("MD_04_13", form =>
            {
                Click(form, "bt_Add");
                Click(form, "bt_Save");
                Assert.Equal("Tên khoản chi khác không được để trống!", Messages.Last());
            });
            Assert.Empty(Params.SelectAllExpenseOtherEntity());
        }
    }
}
