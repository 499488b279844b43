using System.Windows.Forms;
using BaseImplementModule.Commons.Functions;
using Entities;
using ParamManager.Functions.Forms;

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
                // Fixed function code; it differs from MD_04_15 used by the other entry.
                return "MD_04_09";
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
                // Ctrl+Shift+B, kept different from the Ctrl+Shift+P entry.
                return Shortcut.CtrlShiftB;
            }
        }
    }
}
