/*
 * Tests the referral-source screen on a store seeded with IDs 1 and 4, leaving a gap between them.
 * It adds, searches by button and by Enter, modifies, deletes and closes, then checks IDs, names
 * and the description in the store.
 */
using System.Linq;
using System.Windows.Forms;
using Entities;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class RecommendedResourcesTests : ScreenTest
    {
        [Fact]
        public void ReferralSourcesAreAddedSearchedModifiedAndDeleted()
        {
            Params.InsertRecommendedResources(new RecommendedResourcesEntity { Id = 1, Name = "Người quen" });
            Params.InsertRecommendedResources(new RecommendedResourcesEntity { Id = 4, Name = "Báo chí" });
            Open<RecommendedResourcesForm>("MD_04_16", form =>
            {
                Assert.Equal(new[] { "Người quen", "Báo chí" }, Column(form, "lv_RecommendResourcesParam", 1));

                Click(form, "bt_Add");
                // Add proposes 5, one more than 4, the largest ID, and not the row count plus one,
                // which would be 3.
                Assert.Equal("5", Get<TextBox>(form, "txtID").Text);
                // The refused save keeps the screen in add mode, so the name can then be typed and
                // saved under the same ID.
                Click(form, "bt_Save");
                Assert.Equal("Tên Nguồn giới thiệu không được để trống!", Messages.Last());
                Type(form, "txtName", "Mạng xã hội");
                Type(form, "txtDescription", "Facebook, Zalo");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "1", "4", "5" }, Column(form, "lv_RecommendResourcesParam", 0));
                // After saving, the detail boxes keep showing the saved row.
                Assert.Equal("Mạng xã hội", Get<TextBox>(form, "txtName").Text);

                Type(form, "txtRecommendedResourceslNameSearch", "báo");
                Click(form, "bntSearch");
                Assert.Equal(new[] { "Báo chí" }, Column(form, "lv_RecommendResourcesParam", 1));
                Pick(form, "lv_RecommendResourcesParam", "Báo chí");
                Click(form, "bt_Modify");
                Type(form, "txtName", "Báo và truyền hình");
                Click(form, "bt_Save");
                Assert.Contains("Báo và truyền hình", Column(form, "lv_RecommendResourcesParam", 1));
                Assert.Equal("Báo và truyền hình", Get<TextBox>(form, "txtName").Text);

                Type(form, "txtRecommendedResourceslNameSearch", "quen");
                Press(form, "txtRecommendedResourceslNameSearch", Keys.Enter);
                Assert.Equal(new[] { "Người quen" }, Column(form, "lv_RecommendResourcesParam", 1));
                // Delete acts on the single row the search left. Afterwards the list shows all
                // remaining rows, not the filtered result.
                Click(form, "bt_Delete");
                Assert.Equal("Bạn có chắc chắn muốn xoá hay không?", Messages.Last());
                Assert.Equal(new[] { "Báo và truyền hình", "Mạng xã hội" }, Column(form, "lv_RecommendResourcesParam", 1));

                Assert.True(ClickCloses(form, "bt_Close"));
            });
            var stored = Params.SelectAllRecommendedResourcesEntity();
            Assert.Equal(new[] { 4, 5 }, stored.Select(r => r.Id));
            Assert.Equal(new[] { "Báo và truyền hình", "Mạng xã hội" }, stored.Select(r => r.Name));
            // The description typed on add is stored with the second remaining row, ID 5.
            Assert.Equal("Facebook, Zalo", stored[1].Description);
        }
    }
}
