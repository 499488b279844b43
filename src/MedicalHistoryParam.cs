using System.Windows.Forms;
using BaseImplementModule.Commons.Functions;
using Entities;
using ParamManager.Functions.Forms;
using ParamManager.Commons;

namespace ParamManager.Functions
{
	/// <summary>
	/// Menu entry that opens the screen for maintaining the list of medical conditions.
	/// </summary>
	public class MedicalHistoryParam : AbsFunction
    {
		public override string Description
        {
            get
            {
                return "Quản lý tham số bệnh lý";
            }
        }
		
		public override string FunctionID
        {
            get
            {
                // Fixed function code; it must stay unique among the module's functions.
                return Constants.MEDICAL_HISTORY_PARAM_MANAGER_ID;
            }
        }

        public override string FunctionName
        {
            get
            {
                return "Bệnh lý";
            }
        }

        public override void start()
        {
            Module.Show(typeof(MedicalHistoryForm));
        }

        public override Shortcut ShortCutKey
        {
            get
            {
                // Ctrl+Shift+B; the shortcut must stay unique among the module's functions.
                return Shortcut.CtrlShiftB;
            }
        }
    }
}
