/*
 * Seeds exactly one entry in each of eight catalog screens. For each screen, the test opens it,
 * clicks its delete button with nothing picked and expects the named text box to end up empty,
 * since no entry remains to show.
 */
using System;
using Entities;
using System.Windows.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class LastDeleteTests : ScreenTest
    {
        [Fact]
        public void DeletingTheLastEntryClearsItsFields()
        {
            Params.InsertRecommendedResources(new RecommendedResourcesEntity { Name = "Người quen" });
            Params.InsertDiagnosis(new DiagnosisEntity { Name = "Sâu răng" });
            Params.InsertClinicalRecord(new ClinicalRecordEntity { ClinicalRecordName = "Dị ứng" });
            Params.InsertInsuranceBranch(new InsuranceBranchEntity { Insurance_Branch_Name = "PVI" });
            Params.InsertParamMaterials(new MaterialsEntity { MaterialsName = "Composite" });
            Params.InsertExpenseOther(new ExpenseOtherEntity { ExpenseOtherName = "Tiền điện" });
            Params.InsertReceiveOther(new ReceiveOtherEntity { ReceiveOtherName = "Bán thuốc" });
            Params.InsertNational(new NationalEntity { NationalName = "Việt Nam" });
            // The screens name their delete button and text box differently, so each call passes
            // the function code, the button and the box. Open<Form> is enough because only those
            // control names are used.
            Action<string, string, string> deleteLast = (function, button, box) => Open<Form>(function, form =>
            {
                Click(form, button);
                Assert.Equal("", Get<TextBox>(form, box).Text);
            });
            deleteLast("MD_04_16", "bt_Delete", "txtName");
            deleteLast("MD_04_25", "bt_Delete", "txtName");
            deleteLast("MD_04_09", "bt_Delete", "txtName");
            deleteLast("MD_04_12", "bt_Delete", "txtNameInsurance");
            deleteLast("MD_04_06", "bt_Delete", "txtNameMaterial");
            deleteLast("MD_04_24", "bt_DeleteReceive", "txtNameReceive");
            deleteLast("MD_04_13", "bt_Delete", "txtName");
            deleteLast("MD_04_15", "bt_DeleteNational", "txtNationalName");
        }
    }
}
