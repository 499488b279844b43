/*
 * Defines the menu function that opens the other-expense parameter form. Its description and name
 * return the same Vietnamese caption. Its ID comes from Constants, and its Ctrl+Shift+Q shortcut
 * is fixed. When started, it hands the form's type to Module.Show.
 */
using BaseImplementModule.Commons.Functions;
using BaseImplementModule.Commons;
using System.Windows.Forms;
using ParamManager.Functions.Forms;
using ParamManager.Commons;


namespace ParamManager.Functions
{
    internal class ExpenseOtherManager : AbsFunction
    {
        #region implement abstract parent members
        public override string Description
        {
            get
            {
                return "Quản lý tham số khoản chi khác";
            }
        }

        public override string FunctionID
        {
            get
            {
                return Constants.EXPENSE_OTHER_PARAM_MANAGER_ID;
            }
        }

        public override string FunctionName
        {
            get
            {
                return "Quản lý tham số khoản chi khác";
            }
        }
        /// <summary>
        /// Passes the form type rather than an instance, so Module.Show decides how the window is
        /// created.
        /// </summary>
        public override void start()
        {
            Module.Show(typeof(frmExpenseOtherForm));
        }

        public override Shortcut ShortCutKey
        {
            get
            {
                return Shortcut.CtrlShiftQ;
            }
        }
        #endregion
    }
}
