using BaseImplementModule.Commons.Module;
using System.Windows.Forms;

namespace ParamManager
{
    /// <summary>
    /// Registers the business-parameter module; its function IDs share the "MD_04" prefix.
    /// </summary>
    public class ParamManagerModule : AbstractModule
    {
        #region AbstractModule Members

        /// <summary>
        /// Function opened when the module starts; neither ExamineParam ("MD_04_08") nor
        /// MaterialParam ("MD_04_06") has this ID.
        /// </summary>
        public override string StartFunctionID
        {
            get { return "MD_04_01"; }
        }

        public override string ModuleID
        {
            get { return "MD_04"; }
        }

        public override string ModuleName
        {
            get { return "Tham số"; }
        }

        public override string Description
        {
            get { return "Chức năng quản lý quản lý các tham số nghiệp vụ"; }
        }

        public override string FileHelp
        {
            // File name is returned exactly as written.
            get { return "hepl.html"; }
        }

        public override bool IsParamModule
        {
            get { return true; }
        }

        public override Shortcut ShortCutKey
        {
            // The module has no shortcut; its functions carry their own.
            get { return Shortcut.None; }
        }

        #endregion

    }
}
