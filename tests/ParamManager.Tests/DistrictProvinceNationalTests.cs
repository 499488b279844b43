/*
 * Drives the screen that has one tab each for countries, provinces and districts through adding,
 * refused empty saves, modifying, searching and deleting, then checks what the parameter store
 * kept. Each tab has its own buttons and search box, so the test switches tabs before using them.
 * The second test stores a country, a province and a district first. It then checks that deleting
 * a country or a province still in use is refused with the database error text and leaves the row
 * both in the list and in the store.
 */
using System.Linq;
using System.Windows.Forms;
using Entities;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class DistrictProvinceNationalTests : ScreenTest
    {
        /// <summary>
        /// Selects a page of tabControl1 by the page's control name.
        /// </summary>
        private static void Tab(Form form, string page)
        {
            Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, page);
        }

        [Fact]
        public void CountriesProvincesAndDistrictsAreAddedModifiedSearchedAndDeleted()
        {
            Open<DistrictProvinceNationalForm>("MD_04_15", form =>
            {
                Click(form, "bt_AddNational");
                Click(form, "bt_SaveNational");
                Assert.Equal("Tên quốc gia không được để trống!", Messages.Last());
                Type(form, "txtNationalName", "Viet Nam");
                Click(form, "bt_SaveNational");
                Click(form, "bt_AddNational");
                // The first country took id 1, so the next one added gets 2.
                Assert.Equal("2", Get<TextBox>(form, "txtNationalID").Text);
                Type(form, "txtNationalName", "Lào");
                Click(form, "bt_SaveNational");
                Pick(form, "lv_National", "Viet Nam");
                Click(form, "bt_ModifyNational");
                Type(form, "txtNationalName", "Việt Nam");
                Click(form, "bt_SaveNational");
                Assert.Equal(new[] { "Việt Nam", "Lào" }, Column(form, "lv_National", 1));
                Type(form, "txtNationalNameSearch", "việt");
                Click(form, "bntSearchNational");
                Assert.Equal(new[] { "Việt Nam" }, Column(form, "lv_National", 1));
                // An empty search brings back the full list, so 'Lào' can be picked.
                Type(form, "txtNationalNameSearch", "");
                Click(form, "bntSearchNational");
                Pick(form, "lv_National", "Lào");
                Click(form, "bt_DeleteNational");
                Assert.Equal("Bạn có chắc chắn muốn xoá hay không?", Messages.Last());
                // Column 0 holds the ids: only country 1, now 'Việt Nam', is left.
                Assert.Equal(new[] { "1" }, Column(form, "lv_National", 0));

                Tab(form, "tabProvince");
                Click(form, "bt_AddProvince");
                Click(form, "bt_SaveProvince");
                Assert.Equal("Tên tỉnh/thành phố không được để trống!", Messages.Last());
                Type(form, "txtProvinceName", "Ha Noi");
                // The country is chosen by typing its name into the combo box.
                Type(form, "cbb_National", "Việt Nam");
                Click(form, "bt_SaveProvince");
                Click(form, "bt_AddProvince");
                // No country is typed for 'Huế', yet the district check below finds it under 'Việt
                // Nam', the only country left.
                Type(form, "txtProvinceName", "Huế");
                Click(form, "bt_SaveProvince");
                Pick(form, "lv_Province", "Ha Noi");
                Click(form, "bt_ModifyProvince");
                Type(form, "txtProvinceName", "Hà Nội");
                Click(form, "bt_SaveProvince");
                Assert.Equal(new[] { "Hà Nội", "Huế" }, Column(form, "lv_Province", 1));
                Type(form, "txtProvinceNameSearch", "huế");
                Click(form, "bntSearchProvince");
                Assert.Equal(new[] { "Huế" }, Column(form, "lv_Province", 1));

                Tab(form, "tabDistrict");
                Click(form, "bt_AddDistrict");
                Click(form, "bt_SaveDistrict");
                Assert.Equal("Tên quận/huyện không được để trống!", Messages.Last());
                Type(form, "txtDistrictName", "Vinh Ninh");
                Type(form, "cbb_Province", "Huế");
                Click(form, "bt_SaveDistrict");
                // No district is picked before modifying; the one just saved is the one changed.
                Click(form, "bt_ModifyDistrict");
                Type(form, "txtDistrictName", "Vĩnh Ninh");
                Click(form, "bt_SaveDistrict");
                Assert.Equal(new[] { "Vĩnh Ninh" }, Column(form, "lv_District", 1));
                // Single fails unless exactly one district is stored, so the modify changed the
                // row rather than adding a second.
                DistrictEntity stored = Params.SelectAllDistrict().Single();
                Assert.Equal("Huế", stored.Province.ProvinceName);
                Assert.Equal("Việt Nam", stored.Province.National.NationalName);
                // 'hà' does not occur in 'Vĩnh Ninh', so the search returns nothing.
                Type(form, "txtDistrictNameSearch", "hà");
                Click(form, "bntSearchDistrict");
                Assert.Empty(Column(form, "lv_District", 1));
                Type(form, "txtDistrictNameSearch", "vĩnh");
                Click(form, "bntSearchDistrict");
                // The delete removes the one row that the 'vĩnh' search left.
                Click(form, "bt_DeleteDistrict");
                Assert.Empty(Column(form, "lv_District", 1));

                Tab(form, "tabProvince");
                // The province search box still holds 'huế', so it is cleared to list 'Hà Nội'
                // again.
                Type(form, "txtProvinceNameSearch", "");
                Click(form, "bntSearchProvince");
                Pick(form, "lv_Province", "Hà Nội");
                Click(form, "bt_DeleteProvince");
                Assert.Equal(new[] { "Huế" }, Column(form, "lv_Province", 1));
            });
            // Each level ends one row shorter: one country, one province and no districts.
            Assert.Equal(new[] { "Việt Nam" }, Params.SelectAllNational().Select(n => n.NationalName));
            Assert.Equal(new[] { "Huế" }, Params.SelectAllProvince().Select(p => p.ProvinceName));
            Assert.Empty(Params.SelectAllDistrict());
        }

        [Fact]
        public void DeletingACountryOrProvinceInUseIsRefused()
        {
            var country = new NationalEntity { NationalName = "Việt Nam" };
            Params.InsertNational(country);
            var province = new ProvinceEntity { ProvinceName = "Hà Nội", National = country };
            Params.InsertProvince(province);
            Params.InsertDistrict(new DistrictEntity { DistrictName = "Ba Đình", Province = province });
            Open<DistrictProvinceNationalForm>("MD_04_15", form =>
            {
                // Nothing is picked, so the only country is the target; the database refusal
                // reaches the user with the translator's 'Lỗi cơ sở dữ liệu: ' prefix.
                Click(form, "bt_DeleteNational");
                Assert.Equal("Lỗi cơ sở dữ liệu: Không thể xóa quốc gia này vì tỉnh/thành phố đang sử dụng.", Messages.Last());
                Assert.Equal(new[] { "Việt Nam" }, Column(form, "lv_National", 1));

                Tab(form, "tabProvince");
                Click(form, "bt_DeleteProvince");
                Assert.Equal("Lỗi cơ sở dữ liệu: Không thể xóa tỉnh/thành phố này vì quận/huyện đang sử dụng.", Messages.Last());
                Assert.Equal(new[] { "Hà Nội" }, Column(form, "lv_Province", 1));
            });
            // Neither refused delete removed a row from the store.
            Assert.Single(Params.SelectAllNational());
            Assert.Single(Params.SelectAllProvince());
        }
    }
}
