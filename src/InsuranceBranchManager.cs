/*
 * Menu function that the module finds by reflection and lists in the main window's menu. Clicking
 * the item calls start(), which opens the insurance branch form as a modal dialog.
 */
using BaseImplementModule.Commons.Functions;
using ParamManager.Functions.Forms;
using ParamManager.Commons;

namespace ParamManager.Functions
{
    /// <summary>
    /// Menu entry that opens the list of insurance branches.
    /// </summary>
    public class InsuranceBranchManager : AbsFunction
    {
        public override string Description
        {
            get { return "Danh mục hãng bảo hiểm"; }
        }

        public override string FunctionID
        {
            get { return Constants.INSURANCE_BRANCH_PARAM_MANAGER_ID; }
        }

        public override string FunctionName
        {
            get { return "Hãng bảo hiểm"; }
        }

        public override void start()
        {
            // Depends on Module, which the module's Functions list assigns when it creates this
            // object.
            Module.Show(typeof(InsuranceBranchManagerForm));
        }
    }
}
