/*
 * Drives the two combined screens, whose tab pages hold the controls of single-item screens. Each
 * test opens a single screen while the combined one is still open, then checks that rows saved on
 * either side show up in the other without reopening. The first test also checks that the close
 * button hides the combined form and that the form is disposed once the drive ends.
 */
using System.Threading;
using System.Windows.Forms;
using Entities;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class CombinedScreenTests : ScreenTest
    {
        [Fact]
        public void MaterialsAndSuppliersAreEditedOnTheirTabsAndShownInTheSingleScreens()
        {
            // Kept outside the lambda so the form can still be checked after Open returns.
            Form combined = null;
            Open<MaterialSupplierForm>("MD_04_22", form =>
            {
                combined = form;
                // The tab control is expected to be the form's first control, and its pages are
                // found by name.
                TabControl tabs = (TabControl)form.Controls[0];
                TabPage materials = tabs.TabPages["tabParamMaterial"], suppliers = tabs.TabPages["tabSupplierManagerForm"];
                Click(materials, "bt_Add");
                Type(materials, "txtNameMaterial", "Composite");
                Type(materials, "txtUnit", "Ống");
                Click(materials, "bt_Save");
                Assert.Equal(new[] { "Composite" }, Column(materials, "lv_Material", 1));

                tabs.SelectedTab = suppliers;
                Click(suppliers, "bt_Add");
                Type(suppliers, "txtName", "Nha khoa Việt");
                Click(suppliers, "bt_Save");
                // Opened while the combined form is still open, so the single screen must already
                // list the supplier saved on the tab.
                Open<SupplierManagerForm>("MD_04_11", single =>
                {
                    Assert.Equal(new[] { "Nha khoa Việt" }, Column(single, "lv_Supplier", 1));
                    Click(single, "bt_Add");
                    Type(single, "txtName", "Dược Hậu Giang");
                    Click(single, "bt_Save");
                });
                // The supplier added in the single screen follows the first one in the tab's list,
                // in save order.
                Assert.Equal(new[] { "Nha khoa Việt", "Dược Hậu Giang" }, Column(suppliers, "lv_Supplier", 1));

                Click(suppliers, "bt_Close");
                Assert.False(form.Visible);
            });
            Assert.True(combined.IsDisposed);
        }

        [Fact]
        public void GroupsProceduresAndTemplatesAreEditedOnTheirTabsAndShownInTheSingleScreens()
        {
            // Stored before the screen opens so the examinations tab has a row to load.
            Params.InsertExamineType(new ExamineTypeEntity { ExamineTypeName = "Khám tổng quát" }, new ExamineType_ParamActEntity[0]);
            Open<RelativeParamActExamineTypeForm>("MD_04_23", form =>
            {
                TabControl tabs = (TabControl)form.Controls[0];
                TabPage groups = tabs.TabPages["tabRelativeParamActForm"], acts = tabs.TabPages["tabActParamManagerForm"];
                Click(groups, "bt_Add");
                Type(groups, "txtName", "Nhổ răng");
                Click(groups, "bt_Save");
                Open<RelativeParamActForm>("MD_04_10", single => Assert.Equal(new[] { "Nhổ răng" }, Column(single, "lv_RelativeParamAct", 1)));

                tabs.SelectedTab = acts;
                Open<ActParamManagerForm>("MD_04_03", single =>
                {
                    Click(single, "bt_Add");
                    Type(single, "txtCode", "NR");
                    Type(single, "txtName", "Nhổ răng khôn");
                    Click(single, "bt_Save");
                });
                Assert.Equal(new[] { "Nhổ răng khôn" }, Column(acts, "lv_ParamAct", 1));

                tabs.SelectedTab = tabs.TabPages["tabExamineParam"];
                // The list is not checked at once: the loop pumps messages and sleeps 10 ms for up
                // to 500 rounds, about five seconds, and stops as soon as the list has a row.
                for (int i = 0; Column(tabs.SelectedTab, "lv_ExamineList", 1).Length == 0 && i < 500; i++) { Application.DoEvents(); Thread.Sleep(10); }
                Assert.Contains("Khám tổng quát", Column(tabs.SelectedTab, "lv_ExamineList", 1));
                Click(tabs.SelectedTab, "bt_Close");
                Assert.False(form.Visible);
            });
        }
    }
}
