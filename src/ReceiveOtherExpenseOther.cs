/*
 * Registers a menu function that, when started, asks Module to show ReceiveOtherExpenseOtherForm,
 * and gives the AbsFunction base its Vietnamese description, display name, identifier from
 * Constants and Ctrl+Shift+K shortcut.
 */
using ParamManager.Commons;

namespace ParamManager.Functions
{
    public class ReceiveOtherExpenseOther : BaseImplementModule.Commons.Functions.AbsFunction
    {
        public ReceiveOtherExpenseOther()
            : base()
        {
        }

        public override string Description
        {
            get { return "Danh mục Khoản thu, Khoản chi"; }
        }

        public override string FunctionID
        {
            get
            {
                return Constants.RECEIVEOTHER_EXPENSEOTHER_ID;
            }
        }

        public override string FunctionName
        {
            get
            {
                return "Khoản thu, Khoản chi";
            }
        }

        public override void start()
        {
            // Passes the form's Type rather than an instance, so creating and displaying the form
            // is left to Module.
            Module.Show(typeof(ParamManager.Functions.Forms.ReceiveOtherExpenseOtherForm));
        }

        public override System.Windows.Forms.Shortcut ShortCutKey
        {
            get
            {
                return System.Windows.Forms.Shortcut.CtrlShiftK;
            }
        }
    }
}
