/*
 * Tests the dental chair screen. Seeded chairs are listed sorted by code, and add, modify and
 * delete must each leave the fields on the chair just saved or on the remaining list. A code that
 * differs from a stored one only in letter case is refused. Each test ends by reading the stored
 * chairs through Params.
 */
using System.Linq;
using System.Windows.Forms;
using Entities;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class FauteuilTests : ScreenTest
    {
        [Fact]
        public void ChairsAreAddedModifiedAndDeletedAndTheOneSavedIsShown()
        {
            Params.InsertChair(new ChairEntity { ChairIDCode = "G2", ChairName = "Ghế hai" });
            Params.InsertChair(new ChairEntity { ChairIDCode = "G1", ChairName = "Ghế một" });
            Open<FauteuilParamManagerForm>("MD_04_04", form =>
            {
                Assert.Equal(new[] { "G1", "G2" }, Column(form, "lv_Chair", 0));

                // The list sorts by code, so the new chair is not in the row of its place in the data.
                Click(form, "bt_Add");
                Type(form, "txt_ChairIDCode", "A1");
                Type(form, "txt_ChairName", "Ghế mới");
                Type(form, "txt_Description", "Cạnh cửa sổ");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "A1", "G1", "G2" }, Column(form, "lv_Chair", 0));
                Assert.Equal("Ghế mới", Get<TextBox>(form, "txt_ChairName").Text);
                Assert.Equal("Cạnh cửa sổ", Get<TextBox>(form, "txt_Description").Text);

                Pick(form, "lv_Chair", "G2");
                Click(form, "bt_Modify");
                Type(form, "txt_ChairName", "Ghế nha");
                Click(form, "bt_Save");
                // Names follow the code order A1, G1, G2, and the fields stay on G2, the chair
                // just modified, rather than moving to the first row.
                Assert.Equal(new[] { "Ghế mới", "Ghế một", "Ghế nha" }, Column(form, "lv_Chair", 1));
                Assert.Equal("G2", Get<TextBox>(form, "txt_ChairIDCode").Text);

                Pick(form, "lv_Chair", "G1");
                Click(form, "bt_Delete");
                Assert.Equal("Bạn có chắc là xóa ghế khám này?", Messages.Last());
                Assert.Equal(new[] { "A1", "G2" }, Column(form, "lv_Chair", 0));

                Assert.True(ClickCloses(form, "bt_Close"));
            });
            // The store keeps insertion order, not code order: G2 was inserted first, G1 is gone
            // and A1 was added last.
            Assert.Equal(new[] { "Ghế nha", "Ghế mới" }, Params.SelectAllChair().Select(c => c.ChairName));
        }

        [Fact]
        public void AddingACodeAlreadyUsedIsRefused()
        {
            Params.InsertChair(new ChairEntity { ChairIDCode = "G1", ChairName = "Ghế một" });
            Open<FauteuilParamManagerForm>("MD_04_04", form =>
            {
                Click(form, "bt_Add");
                // Lower-case g1 must clash with the stored G1, which shows that the duplicate
                // check ignores case.
                Type(form, "txt_ChairIDCode", "g1");
                Type(form, "txt_ChairName", "Ghế khác");
                Click(form, "bt_Save");
                Assert.Equal("Mã này đã tồn tại!", Messages.Last());
            });
            Assert.Single(Params.SelectAllChair());
        }
    }
}
