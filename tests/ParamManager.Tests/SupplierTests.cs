/*
 * Drives the supplier screen and two other parameter screen codes through the ScreenTest helpers,
 * checking what the form shows and what Params stores after each step. The first test seeds one
 * supplier with Id 4 and then adds, validates, edits, searches and deletes through button clicks,
 * reading list column 0 for ids and column 1 for names. The second test checks only which form
 * each screen code opens and, for one of them, which tab is selected.
 */
using System.Linq;
using System.Windows.Forms;
using Entities;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class SupplierTests : ScreenTest
    {
        [Fact]
        public void SuppliersAreAddedModifiedSearchedAndDeleted()
        {
            Params.InsertSupplier(new SupplierEntity { Id = 4, SupplierName = "Dược Hậu Giang" });
            Open<SupplierManagerForm>("MD_04_11", form =>
            {
                Assert.Equal(new[] { "Dược Hậu Giang" }, Column(form, "lv_Supplier", 1));

                Click(form, "bt_Add");
                // After Add, the proposed id is "5", one above the only existing Id 4.
                Assert.Equal("5", Get<TextBox>(form, "txtID").Text);
                // A name made only of spaces must be refused with the validation message instead
                // of being saved.
                Type(form, "txtName", "  ");
                Click(form, "bt_Save");
                Assert.Equal("Tên Nhà cung cấp không được để trống!", Messages.Last());
                Type(form, "txtName", "Nha khoa Việt");
                Type(form, "txtDescription", "Vật liệu trám");
                Click(form, "bt_Save");
                // The new supplier is listed with id 5 after the seeded 4.
                Assert.Equal(new[] { "4", "5" }, Column(form, "lv_Supplier", 0));

                Pick(form, "lv_Supplier", "Nha khoa Việt");
                Assert.Equal("Vật liệu trám", Get<TextBox>(form, "txtDescription").Text);
                Click(form, "bt_Modify");
                Type(form, "txtName", "Nha khoa Việt Nam");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "Dược Hậu Giang", "Nha khoa Việt Nam" }, Column(form, "lv_Supplier", 1));

                // The lower-case search text still matches the capitalised name, so the search is
                // expected to ignore case.
                Type(form, "txtSupplierNameSearch", "việt");
                Click(form, "bntSearch");
                Assert.Equal(new[] { "Nha khoa Việt Nam" }, Column(form, "lv_Supplier", 1));

                // Answer is the reply given to the confirmation box, and No must leave both
                // suppliers stored, as checked through Params.
                Answer = DialogResult.No;
                Click(form, "bt_Delete");
                Assert.Equal("Bạn có chắc chắn muốn xoá hay không?", Messages.Last());
                Assert.Equal(2, Params.SelectAllSupplier().Count);
                Answer = DialogResult.Yes;
                Click(form, "bt_Delete");
                Assert.Equal(new[] { "4" }, Column(form, "lv_Supplier", 0));
                // Once a row is deleted, the remaining supplier's name fills the edit fields.
                Assert.Equal("Dược Hậu Giang", Get<TextBox>(form, "txtName").Text);
            });
            // This is checked after Open returns, so the deletion must be in the stored data and
            // not only in the list.
            Assert.Equal(new[] { "Dược Hậu Giang" }, Params.SelectAllSupplier().Select(s => s.SupplierName));
        }

        [Fact]
        public void MedicinesOpenOnTheirTabAndReferralSourcesOnTheirScreen()
        {
            Open<Form>("MD_04_05", form =>
                Assert.Equal("Thuốc", Get<TabControl>(Assert.IsType<MedicinePrecsriptionModelForm>(form), "tabThuoc_MauDonThuoc").SelectedTab.Text));
            Open<Form>("MD_04_16", form => Assert.IsType<RecommendedResourcesForm>(form));
        }
    }
}
