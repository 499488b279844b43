/*
 * Registers a menu function that opens RelativeParamActForm through Module when started, and
 * reports its Vietnamese description and name, an identifier from Constants, and Ctrl+Shift+H as
 * its shortcut.
 */
using ParamManager.Commons;

namespace ParamManager.Functions
{
    public class RelativeParamAct : BaseImplementModule.Commons.Functions.AbsFunction
    {

        public RelativeParamAct()
            : base()
        {
        }

        public override string Description
        {
            get { return "Quản lý tham số họ thủ thuật"; }
        }

        public override string FunctionID
        {
            get
            {
                return Constants.RELATIVE_PARAMACT_PARAM_MANAGER_ID;
            }
        }

        public override string FunctionName
        {
            get
            {
                return "Họ thủ thuật";
            }
        }

        public override void start()
        {
            Module.Show(typeof(ParamManager.Functions.Forms.RelativeParamActForm));
        }

        public override System.Windows.Forms.Shortcut ShortCutKey
        {
            get
            {
                // Ctrl+Shift+H differs from the D and K keys used by the neighbouring catalogue
                // entries, so each of these shortcuts stays distinct.
                return System.Windows.Forms.Shortcut.CtrlShiftH;
            }
        }
    }
}
