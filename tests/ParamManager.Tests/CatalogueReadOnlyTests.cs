/*
 * Checks that, with Module.IsReadOnly set, each of six catalogue screens opens with its add,
 * modify and delete buttons disabled.
 */
using System;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class CatalogueReadOnlyTests : ScreenTest
    {
        [Fact]
        public void ReadOnlyUsersCannotAddModifyOrDelete()
        {
            Module.IsReadOnly = true;
            // Passing form.Name as the message makes a failure name the screen whose button stayed
            // enabled.
            Action<BaseDialog> noChanges = form =>
            {
                Assert.False(Get<Button>(form, "bt_Add").Enabled, form.Name);
                Assert.False(Get<Button>(form, "bt_Modify").Enabled, form.Name);
                Assert.False(Get<Button>(form, "bt_Delete").Enabled, form.Name);
            };
            foreach (string function in new[] { "MD_04_01", "MD_04_04", "MD_04_09", "MD_04_12", "MD_04_16", "MD_04_25" })
                Open(function, noChanges);
        }
    }
}
