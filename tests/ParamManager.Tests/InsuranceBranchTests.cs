/*
 * Tests the insurance branch screen. The first test seeds two branches, adds a third after a bad
 * email is refused, then searches, modifies and deletes, and finally checks every field that
 * reached the store. The second test checks that Cancel restores the stored values, and that a
 * later Modify and Save writes those values rather than the dropped edit. Proposed ids and list
 * order follow insertion order, not name.
 */
using System.Linq;
using System.Windows.Forms;
using Entities;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class InsuranceBranchTests : ScreenTest
    {
        [Fact]
        public void BranchesAreAddedSearchedModifiedAndDeleted()
        {
            Params.InsertInsuranceBranch(new InsuranceBranchEntity { Insurance_Branch_Name = "Bảo Việt", Insurance_Branch_Address = "Hà Nội" });
            Params.InsertInsuranceBranch(new InsuranceBranchEntity { Insurance_Branch_Name = "PVI", Insurance_Branch_Address = "Đà Nẵng" });
            Open<InsuranceBranchManagerForm>("MD_04_12", form =>
            {
                Assert.Equal(new[] { "Bảo Việt", "PVI" }, Column(form, "lv_Insurance", 1));

                Click(form, "bt_Add");
                // With two branches stored, Add proposes id 3.
                Assert.Equal("3", Get<TextBox>(form, "txtIdInsurance").Text);
                Type(form, "txtNameInsurance", "Bảo Minh");
                Type(form, "txtAddressInsurance", "TP Hồ Chí Minh");
                Type(form, "txtTelInsurance", "0283829");
                Type(form, "txtFaxInsurance", "0283830");
                Type(form, "txtEmailInsurance", "baominh.vn");
                Type(form, "txtDescription", "Chi nhánh phía Nam");
                Click(form, "bt_Save");
                // An address with no @ is refused and the edit stays open, so correcting only the
                // email and saving again is enough.
                Assert.Equal("Định dạng email không đúng!", Messages.Last());
                Type(form, "txtEmailInsurance", "lienhe@baominh.vn");
                Click(form, "bt_Save");
                // The new branch is appended after the seeded ones rather than sorted in by name.
                Assert.Equal(new[] { "Bảo Việt", "PVI", "Bảo Minh" }, Column(form, "lv_Insurance", 1));
                Assert.Equal("lienhe@baominh.vn", Get<TextBox>(form, "txtEmailInsurance").Text);

                Type(form, "txtMaterialNameSearch", "pvi");
                Click(form, "bntSearch");
                // Lower-case pvi still finds PVI, so the name search ignores case.
                Assert.Equal(new[] { "PVI" }, Column(form, "lv_Insurance", 1));
                Pick(form, "lv_Insurance", "PVI");
                Click(form, "bt_Modify");
                Type(form, "txtAddressInsurance", "Huế");
                Click(form, "bt_Save");
                Assert.Equal("Huế", Get<TextBox>(form, "txtAddressInsurance").Text);

                Pick(form, "lv_Insurance", "Bảo Việt");
                Click(form, "bt_Delete");
                Assert.Equal("Bạn chắc chắn muốn xóa hãng bảo hiểm này không ?", Messages.Last());
                // Deleting Bảo Việt leaves the other two branches in insertion order.
                Assert.Equal(new[] { "PVI", "Bảo Minh" }, Column(form, "lv_Insurance", 1));

                Assert.True(ClickCloses(form, "bt_Close"));
            });
            var stored = Params.SelectAllInsuranceBranch();
            Assert.Equal(new[] { "Huế", "TP Hồ Chí Minh" }, stored.Select(b => b.Insurance_Branch_Address));
            // With the first seeded branch deleted, index 1 is the branch added in this test.
            var added = stored[1];
            Assert.Equal(new[] { "Bảo Minh", "0283829", "0283830", "lienhe@baominh.vn", "Chi nhánh phía Nam" },
                new[] { added.Insurance_Branch_Name, added.Insurance_Branch_Tel, added.Insurance_Branch_Fax, added.Insurance_Branch_Email, added.Insurance_Branch_Desc });
        }

        [Fact]
        public void CancelDropsTheEditsSoALaterModifyDoesNotSaveThem()
        {
            Params.InsertInsuranceBranch(new InsuranceBranchEntity { Insurance_Branch_Name = "PVI", Insurance_Branch_Address = "Đà Nẵng" });
            Open<InsuranceBranchManagerForm>("MD_04_12", form =>
            {
                // Modify is clicked without a pick, so it acts on the only stored branch, PVI.
                Click(form, "bt_Modify");
                Type(form, "txtAddressInsurance", "Huế");
                Click(form, "bt_Cancel");
                Assert.Equal("Đà Nẵng", Get<TextBox>(form, "txtAddressInsurance").Text);
                Click(form, "bt_Modify");
                Click(form, "bt_Save");
            });
            Assert.Equal("Đà Nẵng", Params.SelectAllInsuranceBranch().Single().Insurance_Branch_Address);
        }
    }
}
