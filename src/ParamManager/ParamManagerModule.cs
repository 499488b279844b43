/*
 * Describes the parameter module to the host through overridden properties: its ID from Constants,
 * Vietnamese name and description, help file, start function ID, and a constant true for
 * IsParamModule.
 */
using BaseImplementModule.Commons.Module;
using System.Windows.Forms;
using ParamManager.Commons;

namespace ParamManager
{
    public class ParamManagerModule : AbstractModule
    {
        #region AbstractModule Members

        /// <summary>
        /// Function opened when the module starts: the Professions function (ProfessionManager),
        /// which owns MD_04_01.
        /// </summary>
        public override string StartFunctionID
        {
            get { return Constants.PROFESSION_FUNCTION_ID; }
        }

        public override string ModuleID
        {
            get { return Constants.MODULE_ID; }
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
            get { return "hepl.html"; }
        }

        public override bool IsParamModule
        {
            get { return true; }
        }

        public override Shortcut ShortCutKey
        {
            // Shortcut.None gives the module itself no key, while the function classes in
            // ParamManager.Functions bind their own, such as Ctrl+Shift+R and Ctrl+Shift+V.
            get { return Shortcut.None; }
        }

        #endregion

    }
}
