using BaseImplementModule.Commons.Functions;
using ParamManager.Functions.Forms;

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
            get { return "MD_04_01"; }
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
