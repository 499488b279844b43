using BaseImplementModule.Commons.Functions;
using ParamManager.Functions.Forms;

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
            get { return "MD_04_25"; }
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
