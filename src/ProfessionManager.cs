/*
 * Menu function that the module finds by reflection. Its menu item calls start(), which has the
 * module create the profession form, run connectHandler and LoadData, then show it modally.
 */
using BaseImplementModule.Commons.Functions;
using ParamManager.Functions.Forms;
using ParamManager.Commons;

namespace ParamManager.Functions
{
    /// <summary>
    /// Menu entry that opens the list of professions; the module's start function.
    /// </summary>
    public class ProfessionManager : AbsFunction
    {
        public override string Description
        {
            get { return "Danh mục nghề nghiệp"; }
        }

        public override string FunctionID
        {
            // Also names the menu item, and sets its place in the menu through an ordinal sort of
            // all FunctionIDs.
            get { return Constants.PROFESSION_FUNCTION_ID; }
        }

        public override string FunctionName
        {
            get { return "Nghề nghiệp"; }
        }

        public override void start()
        {
            Module.Show(typeof(ProfessionManagerForm));
        }
    }
}
