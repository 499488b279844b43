/*
 * Declares the treatment-template function: its description, name, Constants ID and Ctrl+Shift+R
 * shortcut, and a start that hands the form type to the owning module's Show.
 */
using BaseImplementModule.Commons.Functions;
using ParamManager.Commons;

namespace ParamManager.Functions
{
    public class ExamineParam : AbsFunction
    {
        #region AbsFunction Members

        public override string Description
        {
            get { return "Quản lý mẫu điều trị"; }
        }

        public override string FunctionID
        {
            get { return Constants.EXAMINETYPE_PARAM_MANAGER_ID; }
        }

        public override string FunctionName
        {
            get { return "Mẫu điều trị"; }
        }

        public override void start()
        {
            // Fully qualified because, inside this class, the bare name ExamineParam would resolve
            // to this function class rather than to the form.
            this.Module.Show(typeof(ParamManager.Functions.Forms.ExamineParam));
        }

        public override System.Windows.Forms.Shortcut ShortCutKey
        {
            get
            {
                return System.Windows.Forms.Shortcut.CtrlShiftR;
            }
        }

        #endregion

    }
}
