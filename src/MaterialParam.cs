/*
 * Declares the clinic-materials function: its description, name, Constants ID and Ctrl+Shift+V
 * shortcut, and a start that asks the owning module to show the ParamMaterial form.
 */
using BaseImplementModule.Commons.Functions;
using ParamManager.Commons;

namespace ParamManager.Functions
{
    public class MaterialParam : AbsFunction
    {
        #region AbsFunction Members

        public override string Description
        {
            get { return "Quản lý vật liệu phòng khám"; }
        }

        public override string FunctionID
        {
            get { return Constants.MATERIAL_PARAM_MANAGER_ID; }
        }

        public override string FunctionName
        {
            get { return "Vật liệu phòng khám"; }
        }

        public override void start()
        {
            // Only the Type is passed, so no form instance is built here; the form class is named
            // ParamMaterial, the reverse of this class's name MaterialParam.
            this.Module.Show(typeof(ParamManager.Functions.Forms.ParamMaterial));
        }

        public override System.Windows.Forms.Shortcut ShortCutKey
        {
            get
            {
                return System.Windows.Forms.Shortcut.CtrlShiftV;
            }
        }

        #endregion
    }
}
