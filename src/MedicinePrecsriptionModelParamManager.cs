using ParamManager.Commons;

namespace ParamManager.Functions
{
    /// <summary>
    /// Menu entry for the medicine and prescription template catalogue, opened with Ctrl+Shift+D.
    /// </summary>
    public class MedicinePrecsriptionModelParamManager : BaseImplementModule.Commons.Functions.AbsFunction
    {

        public MedicinePrecsriptionModelParamManager()
            : base()
        {
        }

        public override string Description
        {
            get { return "Danh mục Thuốc, Mẫu đơn thuốc"; }
        }

        /// <summary>
        /// MD_04_21 sits in the same MD_04_ series as the other catalogue entries and must not
        /// repeat theirs.
        /// </summary>
        public override string FunctionID
        {
            get
            {
                return Constants.MEDICINE_PRESCRIPTION_MODEL_ID;
            }
        }

        public override string FunctionName
        {
            get
            {
                return "Thuốc, Mẫu đơn thuốc";
            }
        }

        public override void start()
        {
            Module.Show(typeof(ParamManager.Functions.Forms.MedicinePrecsriptionModelForm));
        }

        /// <summary>
        /// Ctrl+Shift+D must not clash with the shortcuts of the sibling entries, Ctrl+Shift+T of
        /// the procedures among them.
        /// </summary>
        public override System.Windows.Forms.Shortcut ShortCutKey
        {
            get
            {
                return System.Windows.Forms.Shortcut.CtrlShiftD;
            }
        }
    }
}
