using System.Windows.Forms;
using BaseImplementModule.Commons.Functions;
using Entities;
using ParamManager.Functions.Forms;

namespace ParamManager.Functions
{
    /// <summary>
    /// Danh mục Quốc Gia, Tỉnh/TP, Quận/Huyện.
    /// </summary>
    class DistrictProvinceNationalManager : AbsFunction
    {
        public override string Description
        {
            get
            {
                return "Danh mục Quốc Gia, Tỉnh/TP, Quận/Huyện";
            }
        }

        public override string FunctionID
        {
            get
            {
                // Fixed function code for this entry; the other entry in this module uses
                // MD_04_09, so the two codes stay distinct.
                return "MD_04_15";
            }
        }

        public override string FunctionName
        {
            get
            {
                return "Quốc Gia, Tỉnh/TP, Quận/Huyện";
            }
        }

        public override void start()
        {
            // Passes only the form type, so no form instance is created in this class.
            Module.Show(typeof(DistrictProvinceNationalForm));
        }

        /// <summary>
        /// Ctrl+Shift+P; the other entry here uses Ctrl+Shift+B, so their shortcuts do not clash.
        /// </summary>
        public override Shortcut ShortCutKey
        {
            get
            {
                return Shortcut.CtrlShiftP;
            }
        }		
    }
}
