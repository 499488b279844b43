/*
 * Describes one function to its host: the properties return a fixed shortcut, two display texts
 * and an ID taken from Constants, and start() opens ActParamManagerForm through Module.Show.
 */
using BaseImplementModule.Commons.Functions;
using ParamManager.Functions.Forms;

using System.Windows.Forms;
using ParamManager.Commons;

namespace ParamManager.Functions
{
    public class ActParamManager : AbsFunction
    {
        #region Gan ban phiem - (Key) Shortcut
        /// <summary>
        /// Ctrl+Shift+T is bound to this function; FauteuilParamManager does not override
        /// ShortCutKey.
        /// </summary>
        public override Shortcut ShortCutKey
        {
            get
            {
                return Shortcut.CtrlShiftT;
            }
        }
        #endregion
        public override string Description
        {
            get { return "Quản lý tham số thủ thuật"; }
        }

        public override string FunctionID
        {
            get { return Constants.ACT_MANAGER_FUNCTION_ID; }
        }

        public override string FunctionName
        {
            get { return "Thủ thuật"; }
        }

        /// <summary>
        /// Only the form type is passed, so creating and showing the form is left to Module.Show.
        /// </summary>
        public override void start()
        {
            Module.Show(typeof(ActParamManagerForm));
        }
    }
}
