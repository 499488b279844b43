/*
 * Menu function found by reflection in the module's assembly. start() opens the system settings
 * form as a modal dialog over the main window and passes it the module's IsReadOnly flag.
 */
using BaseImplementModule.Commons.Functions;
using ParamManager.Functions.Forms;
using ParamManager.Commons;

namespace ParamManager.Functions
{
    /// <summary>
    /// Menu entry that opens the system settings form.
    /// </summary>
    public class SystemParamManager : AbsFunction
    {
        public override string Description
        {
            // Shown as the menu item's tooltip.
            get { return "Quản lý tham số hệ thống"; }
        }

        public override string FunctionID
        {
            get { return Constants.SYSTEM_PARAM_MANAGER_ID; }
        }

        public override string FunctionName
        {
            get { return "Tham số hệ thống"; }
        }

        public override void start()
        {
            Module.Show(typeof(SystemParamManagerForm));
        }
    }
}
