/*
 * Tests the screen that keeps income and expense items on two tabs. Income controls carry a
 * Receive suffix and sit on the first tab; expense controls have no suffix and sit on tabPage2.
 * Each test seeds the store, adds, searches, modifies and deletes through the screen, and checks
 * the store afterwards. The third test opens the separate expense screen while the items screen is
 * still open, and checks that changes made there show at once in the items screen's expense list.
 */
using System.Linq;
using System.Windows.Forms;
using Entities;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class ReceiveOtherExpenseOtherTests : ScreenTest
    {
        [Fact]
        public void IncomeItemsAreAddedSearchedModifiedAndDeleted()
        {
            Params.InsertReceiveOther(new ReceiveOtherEntity { ReceiveOtherName = "Bán thuốc" });
            Open<ReceiveOtherExpenseOtherForm>("MD_04_24", form =>
            {
                // The income tab is the one shown when the screen opens.
                Assert.Equal("Danh sách các khoản thu khác", Get<Label>(form, "label8").Text);
                Assert.Equal(new[] { "Bán thuốc" }, Column(form, "lv_ReceiveOther", 1));

                Click(form, "bt_AddReceive");
                // With one seeded item, Add fills in the next ID, 2.
                Assert.Equal("2", Get<Control>(form, "txtIdReceive").Text);
                Type(form, "txtNameReceive", "Phí tư vấn");
                Type(form, "txtDescReceive", "Khám lần đầu");
                Click(form, "bt_SaveReceive");
                Assert.Equal(new[] { "Bán thuốc", "Phí tư vấn" }, Column(form, "lv_ReceiveOther", 1));

                Type(form, "txtNameSearchReceive", "tư vấn");
                Click(form, "bntSearchReceive");
                Assert.Equal(new[] { "Phí tư vấn" }, Column(form, "lv_ReceiveOther", 1));
                Assert.Equal("Khám lần đầu", Get<Control>(form, "txtDescReceive").Text);
                // Modify with no row picked edits the single row the search left.
                Click(form, "bt_ModifyReceive");
                Type(form, "txtNameReceive", "Phí tư vấn răng");
                Click(form, "bt_SaveReceive");
                // After the save the list shows every row again, not only the search result.
                Assert.Equal(new[] { "Bán thuốc", "Phí tư vấn răng" }, Column(form, "lv_ReceiveOther", 1));

                Pick(form, "lv_ReceiveOther", "Bán thuốc");
                // Any message box raised here is answered with the default Yes.
                Click(form, "bt_DeleteReceive");
                Assert.Equal(new[] { "Phí tư vấn răng" }, Column(form, "lv_ReceiveOther", 1));

                Click(form, "btCloseReceive");
                Assert.False(form.Visible);
            });
            // Only the renamed item remains in the store after the screen closes.
            Assert.Equal(new[] { "Phí tư vấn răng" }, Params.SelectAllReceiveOtherEntity().Select(r => r.ReceiveOtherName));
        }

        [Fact]
        public void ExpenseItemsAreAddedSearchedModifiedAndDeleted()
        {
            Params.InsertExpenseOther(new ExpenseOtherEntity { ExpenseOtherName = "Tiền điện" });
            Open<ReceiveOtherExpenseOtherForm>("MD_04_24", form =>
            {
                var tabs = Get<TabControl>(form, "tabControl1");
                // Switches tabs by setting SelectedTab, as a click on the tab would.
                tabs.SelectedTab = tabs.TabPages["tabPage2"];
                Assert.Equal(new[] { "Tiền điện" }, Column(form, "lv_ExpenseOther", 1));

                Click(form, "bt_Add");
                Assert.Equal("2", Get<Control>(form, "txtID").Text);
                Type(form, "txtName", "Tiền nước");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "Tiền điện", "Tiền nước" }, Column(form, "lv_ExpenseOther", 1));

                Type(form, "txtNameSearch", "nước");
                Click(form, "bntSearch");
                Assert.Equal(new[] { "Tiền nước" }, Column(form, "lv_ExpenseOther", 1));
                // As on the income tab, Modify edits the one row the search found.
                Click(form, "bt_Modify");
                Type(form, "txtName", "Tiền nước máy");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "Tiền điện", "Tiền nước máy" }, Column(form, "lv_ExpenseOther", 1));

                Pick(form, "lv_ExpenseOther", "Tiền điện");
                Click(form, "bt_Delete");
                Assert.Equal(new[] { "Tiền nước máy" }, Column(form, "lv_ExpenseOther", 1));

                Click(form, "bt_Close");
                Assert.False(form.Visible);
            });
            Assert.Equal(new[] { "Tiền nước máy" }, Params.SelectAllExpenseOtherEntity().Select(r => r.ExpenseOtherName));
        }

        [Fact]
        public void ExpenseChangesOnTheOtherExpensesScreenShowOnTheExpenseTab()
        {
            Params.InsertExpenseOther(new ExpenseOtherEntity { ExpenseOtherName = "Tiền điện" });
            Params.InsertExpenseOther(new ExpenseOtherEntity { ExpenseOtherName = "Tiền nước" });
            Open<ReceiveOtherExpenseOtherForm>("MD_04_24", items =>
            {
                var tabs = Get<TabControl>(items, "tabControl1");
                tabs.SelectedTab = tabs.TabPages["tabPage2"];
                // Opened from inside the items screen's driver, so both screens are open and the
                // items screen's list is read while the expense screen is driven.
                Open<frmExpenseOtherForm>("MD_04_13", expenses =>
                {
                    Click(expenses, "bt_Add");
                    Type(expenses, "txtName", "Thuê nhà");
                    Click(expenses, "bt_Save");
                    // The new row appears at the end, in the order added, without reopening the
                    // items screen.
                    Assert.Equal(new[] { "Tiền điện", "Tiền nước", "Thuê nhà" }, Column(items, "lv_ExpenseOther", 1));
                    Pick(expenses, "lv_ExpenseOther", "Tiền điện");
                    Click(expenses, "bt_Modify");
                    Type(expenses, "txtName", "Tiền điện tháng 5");
                    Click(expenses, "bt_Save");
                    // The renamed row keeps its place in the list.
                    Assert.Equal(new[] { "Tiền điện tháng 5", "Tiền nước", "Thuê nhà" }, Column(items, "lv_ExpenseOther", 1));
                    Pick(expenses, "lv_ExpenseOther", "Tiền nước");
                    Click(expenses, "bt_Delete");
                    Assert.Equal(new[] { "Tiền điện tháng 5", "Thuê nhà" }, Column(items, "lv_ExpenseOther", 1));
                });
            });
        }
    }
}
