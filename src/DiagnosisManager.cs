/*
 * Registers the diagnosis list as a module function: the description, ID and name properties give
 * the function its menu text and identity, and start asks the module to show DiagnosisForm.
 */
using BaseImplementModule.Commons.Functions;
using ParamManager.Functions.Forms;
using ParamManager.Commons;

namespace ParamManager.Functions
{
    /// <summary>
    /// Menu entry that opens the list of diagnoses.
    /// </summary>
    public class DiagnosisManager : AbsFunction
    {
        public override string Description
        {
            get { return "Danh mục chẩn đoán"; }
        }

        public override string FunctionID
        {
            get { return Constants.DIAGNOSIS_ID; }
        }

        public override string FunctionName
        {
            get { return "Chẩn đoán"; }
        }

        public override void start()
        {
            Module.Show(typeof(DiagnosisForm));
        }
    }
}
