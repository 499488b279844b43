/*
 * Defines the menu function for a combined form whose caption lists three catalogues. It reads its
 * ID from Constants and is bound to Ctrl+Shift+M. When started, it passes
 * RelativeParamActExamineTypeForm's type to Module.Show, so one entry opens all three catalogues
 * together.
 */
using BaseImplementModule.Commons.Functions;
using BaseImplementModule.Commons;
using System.Windows.Forms;
using ParamManager.Functions.Forms;
using ParamManager.Commons;


namespace ParamManager.Functions
{
    public class RelativeParamActExamineTypeParamManager : AbsFunction
    {
        #region implement abstract parent members

        public override string Description
        {
            get
            {
                // The description repeats the function name with a leading "Danh mục" added.
                return "Danh mục Họ thủ thuật, Thủ thuật, Mẫu đợt khám";
            }
        }

        public override string FunctionID
        {
            get
            {
                return Constants.RELATIVE_PARAMACT_EXAMINETYPE_ID;
            }
        }

        public override string FunctionName
        {
            get
            {
                return "Họ thủ thuật, Thủ thuật, Mẫu đợt khám";
            }
        }
        /// <summary>
        /// Passes only the form type, so the window itself is created inside Module.Show.
        /// </summary>
        public override void start()
        {
            Module.Show(typeof(RelativeParamActExamineTypeForm));
        }
        public override Shortcut ShortCutKey
        {
            get
            {
                // Ctrl+Shift+M must stay distinct from the shortcuts of the sibling functions,
                // Ctrl+Shift+H of the procedure groups among them.
                return Shortcut.CtrlShiftM;
            }
        }

        #endregion
    }
}
