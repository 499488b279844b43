/*
 * Tests the clinic materials screen, with one private helper for refusals that appear as a plain
 * modal MessageBox rather than through Messages. The tests cover the add, search, modify and
 * delete cycle with prices typed with dot separators. They also cover refusing a missing unit,
 * refusing to delete a material referenced by an Act_MaterialsEntity in MemoryStore, and a
 * non-numeric price that must keep the edit open. Each test checks the store through Params after
 * the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Entities;
using ISevicesLib;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class MaterialTests : ScreenTest
    {
        [Fact]
        public void MaterialsAreAddedSearchedModifiedAndDeletedToTheLast()
        {
            Params.InsertParamMaterials(new MaterialsEntity { MaterialsName = "Composite", UnitType = "tuýp", Price = 150000, Description = "Trám răng" });
            Open<ParamMaterial>("MD_04_06", form =>
            {
                Assert.Equal(new[] { "Composite" }, Column(form, "lv_Material", 1));
                // On opening, the fields show the only stored material, with its price 150000
                // written without separators.
                Assert.Equal(new[] { "tuýp", "150000", "Trám răng" }, new[] { "txtUnit", "txtPrice", "txtDescription" }.Select(b => Get<Control>(form, b).Text));

                Click(form, "bt_Add");
                Assert.Equal("2", Get<Control>(form, "txtIdMaterial").Text);
                Type(form, "txtNameMaterial", "Thạch cao");
                Type(form, "txtUnit", "kg");
                // Dots are group separators here: 1.250.000 is stored and later shown as 1250000.
                Type(form, "txtPrice", "1.250.000");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "Composite", "Thạch cao" }, Column(form, "lv_Material", 1));

                Type(form, "txtMaterialNameSearch", "thạch");
                Click(form, "bntSearch");
                Assert.Equal(new[] { "Thạch cao" }, Column(form, "lv_Material", 1));
                Assert.Equal("1250000", Get<Control>(form, "txtPrice").Text);
                Click(form, "bt_Modify");
                Type(form, "txtNameMaterial", "Thạch cao cứng");
                Type(form, "txtPrice", "2.500.000");
                Click(form, "bt_Save");
                Assert.Equal(new[] { "Composite", "Thạch cao cứng" }, Column(form, "lv_Material", 1));
                Assert.Equal("2500000", Get<Control>(form, "txtPrice").Text);

                Pick(form, "lv_Material", "Composite");
                Click(form, "bt_Delete");
                Pick(form, "lv_Material", "Thạch cao cứng");
                Click(form, "bt_Delete");
                Assert.Empty(Column(form, "lv_Material", 1));
                // Distinct reduces the two delete prompts to one element, which also proves that
                // no other message appeared during the test.
                Assert.Equal(new[] { "Bạn chắc chắn muốn xóa vật liệu phòng khám này không ?" }, Messages.Distinct());

                Click(form, "bt_Close");
                Assert.False(form.Visible);
            });
            Assert.Empty(Params.SelectAllParamMaterials());
        }

        [Fact]
        public void SaveWithoutUnitAndDeleteOfAMaterialInUseAreRefused()
        {
            var composite = new MaterialsEntity { MaterialsName = "Composite", UnitType = "tuýp", Price = 150000 };
            Params.InsertParamMaterials(composite);
            // Linking the material to an act marks it as in use, which is what makes the later
            // delete refused.
            MemoryStore.ActMaterials.Add(new Act_MaterialsEntity { Id = 1, Materials = composite });
            Open<ParamMaterial>("MD_04_06", form =>
            {
                Click(form, "bt_Add");
                Type(form, "txtNameMaterial", "Thạch cao");
                Click(form, "bt_Save");
                // Save with a name but no unit is refused. Cancel then leaves edit mode so that a
                // row can be picked.
                Assert.Equal("Đơn vị của vật liệu không được để trống.!", Messages.Last());

                Click(form, "bt_Cancel");
                Pick(form, "lv_Material", "Composite");
                // The refusal is a plain MessageBox: close it from its own loop.
                string refusal = CloseNextMessageBox(() => Click(form, "bt_Delete"));
                Assert.Equal("Bạn không được phép xóa vì nó đang được sử dụng !", refusal);
                Assert.Equal(new[] { "Composite" }, Column(form, "lv_Material", 1));
            });
            Assert.Single(Params.SelectAllParamMaterials());
        }

        [Fact]
        public void APriceThatIsNotANumberIsNotSavedAndTheEditStays()
        {
            Open<ParamMaterial>("MD_04_06", form =>
            {
                Click(form, "bt_Add");
                Type(form, "txtNameMaterial", "Thạch cao");
                Type(form, "txtUnit", "kg");
                Type(form, "txtPrice", "một triệu");
                Assert.Equal("Dữ liệu nhập vào phải là số.!", CloseNextMessageBox(() => Click(form, "bt_Save")));
                Assert.Empty(Params.SelectAllParamMaterials());
                // Save still being visible means the form is still in edit mode, so retyping the
                // price and saving again stores the record.
                Assert.True(Get<Button>(form, "bt_Save").Visible);
                Type(form, "txtPrice", "1.000.000");
                Click(form, "bt_Save");
            });
            // The typed 1.000.000 reaches the store as the decimal 1000000.
            Assert.Equal(1000000m, Params.SelectAllParamMaterials().Single().Price);
        }

        /// <summary>Runs action, closing the MessageBox it shows; returns the box's message.</summary>
        private static string CloseNextMessageBox(Action action)
        {
            // text doubles as a flag: once a box has been read, later idle calls do nothing.
            string text = null;
            // A modal MessageBox runs its own message loop, which still raises Application.Idle,
            // so this handler runs while action is blocked inside the box.
            EventHandler idle = (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null || text != null) return;
                var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // The private msgbox_text field holds the message. When the type has no such
                // field, the window caption is used instead.
                text = field != null ? (string)field.GetValue(box) : box.Text;
                box.Close();
            };
            Application.Idle += idle;
            try { action(); }
            finally { Application.Idle -= idle; }
            return text;
        }
    }
}
