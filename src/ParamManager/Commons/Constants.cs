/*
 * Gathers compile-time string constants: one module id, a set of function ids that each extend it
 * with an underscore and a two-digit number, and one prompt text.
 */
namespace ParamManager.Commons
{
    /// <summary>
    /// Holds only const members, so each value is copied into calling code at compile time, and
    /// changing one means rebuilding every assembly that reads it.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Every function id below starts with this value plus an underscore, e.g. MD_04 and _01
        /// give MD_04_01. Each literal spells the prefix out instead of building it from this
        /// constant, so changing the prefix means editing every line.
        /// </summary>
        public const string MODULE_ID = "MD_04";
        public const string PROFESSION_FUNCTION_ID = "MD_04_01";
        public const string SYSTEM_PARAM_MANAGER_ID = "MD_04_02";
        public const string ACT_MANAGER_FUNCTION_ID = "MD_04_03";
        public const string FAUREUIL_PARAM_MANAGER_FUNCTION_ID = "MD_04_04";
        public const string MEDICINE_PARAM_MANAGER_ID = "MD_04_05";
        public const string MATERIAL_PARAM_MANAGER_ID = "MD_04_06";
        public const string PRESCRIPTION_MODEL_MANAGER_ID = "MD_04_07";
        public const string EXAMINETYPE_PARAM_MANAGER_ID = "MD_04_08";
        public const string MEDICAL_HISTORY_PARAM_MANAGER_ID = "MD_04_09";
        public const string RELATIVE_PARAMACT_PARAM_MANAGER_ID = "MD_04_10";
        public const string SUPPLIER_PARAM_MANAGER_ID = "MD_04_11";
        public const string INSURANCE_BRANCH_PARAM_MANAGER_ID = "MD_04_12";
        public const string EXPENSE_OTHER_PARAM_MANAGER_ID = "MD_04_13";
        public const string RECEIVE_OTHER_PARAM_MANAGER_ID = "MD_04_14";
        public const string DISTRICT_PROVINCE_NATIONAL_ID = "MD_04_15";
        public const string RECOMMENDED_RESOURCES_ID = "MD_04_16";
        /// <summary>
        /// The numbering jumps from 16 to 21 here. The ids 21 to 24 each join two or more screens,
        /// such as medicine with prescription model; DIAGNOSIS_ID (25) names a single screen.
        /// </summary>
        public const string MEDICINE_PRESCRIPTION_MODEL_ID = "MD_04_21";
        public const string MATERIAL_SUPPILER_ID = "MD_04_22";
        public const string RELATIVE_PARAMACT_EXAMINETYPE_ID = "MD_04_23";
        public const string RECEIVEOTHER_EXPENSEOTHER_ID = "MD_04_24";
        public const string DIAGNOSIS_ID = "MD_04_25";
        /// <summary>
        /// Vietnamese prompt asking whether to restart the application; the space before the
        /// question mark is part of the literal.
        /// </summary>
        public const string QUESTION_RESTAST_APP = "Bạn có muốn khởi động lại ứng dụng không ?";
    }
}
