using System.Windows.Forms;
using BaseImplementModule.Commons.Functions;
using Entities;
using ParamManager.Functions.Forms;
using ParamManager.Commons;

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
                // Fixed function code for this entry; it must stay unique among the module's
                // functions.
                return Constants.DISTRICT_PROVINCE_NATIONAL_ID;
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
        /// Ctrl+Shift+P; the shortcut must stay unique among the module's functions.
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
