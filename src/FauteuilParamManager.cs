/*
 * Describes a second function in the same way as ActParamManager but without a ShortCutKey
 * override: it returns two display texts and an ID from Constants, and start() passes
 * FauteuilParamManagerForm's type to Module.Show.
 */
using BaseImplementModule.Commons.Functions;
using ParamManager.Functions.Forms;
using System.Windows.Forms;
using ParamManager.Properties;
using ParamManager.Commons;

namespace ParamManager.Functions
{
    public class FauteuilParamManager : AbsFunction
    {
        public override string Description
        {
            get { return "Quản lý tham số ghế khám"; }
        }

        public override string FunctionID
        {
            get { return Constants.FAUREUIL_PARAM_MANAGER_FUNCTION_ID; }
        }

        public override string FunctionName
        {
            get { return "Ghế khám"; }
        }

        public override void start()
        {
            Module.Show(typeof(FauteuilParamManagerForm));
        }
    }
}
