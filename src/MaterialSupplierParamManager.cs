using BaseImplementModule.Commons.Functions;
using BaseImplementModule.Commons;
using System.Windows.Forms;
using ParamManager.Functions.Forms;
using ParamManager.Commons;


namespace ParamManager.Functions
{
    /// <summary>
    /// Menu entry for clinic materials and suppliers, both edited on one form.
    /// </summary>
    public class MaterialSupplierParamManager : AbsFunction
    {
        #region implement abstract parent members

        public override string Description
        {
            get
            {
                return "Danh mục Vật liệu phòng khám, Nhà cung cấp";
            }
        }

        public override string FunctionID
        {
            get
            {
                // The ID must stay unique among this module's functions, alongside MD_04_13 and
                // MD_04_23.
                return Constants.MATERIAL_SUPPILER_ID;
            }
        }

        public override string FunctionName
        {
            get
            {
                return "Vật liệu phòng khám, Nhà cung cấp";
            }
        }
        public override void start()
        {
            // Module receives the form type and decides how the screen is created.
            Module.Show(typeof(MaterialSupplierForm));
        }
        public override Shortcut ShortCutKey
        {
            get
            {
                // Ctrl+Shift+N must not clash with the shortcuts of the sibling functions,
                // Ctrl+Shift+V of the clinic materials among them.
                return Shortcut.CtrlShiftN;
            }
        }

        #endregion
    }
}
