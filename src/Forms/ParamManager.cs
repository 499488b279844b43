/*
 * Declares two delegate types, each taking no arguments and returning object.
 */
using System.Windows.Forms;
using ConfigSupport;
using CommonVariables;
using BaseImplementModule;
using AppcationExceptions;
using Translator;

namespace ParamManager.Functions.Forms
{
    public delegate object ExamineType();
    /// <summary>
    /// Same signature as ExamineType, yet a distinct type not assignable to it.
    /// </summary>
    public delegate object ParamAct();
}
