namespace ParamManager.Functions
{
    /// <summary>
    /// Menu entry for the medicine and prescription template catalogue, opened with Ctrl+Shift+T.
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
                return "MD_04_21";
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
        /// Ctrl+Shift+T must not clash with the Ctrl+Shift+H and Ctrl+Shift+K used by the sibling
        /// entries.
        /// </summary>
        public override System.Windows.Forms.Shortcut ShortCutKey
        {
            get
            {
                return System.Windows.Forms.Shortcut.CtrlShiftT;
            }
        }
    }
}
