// Stand-in for the maker's Communication library (Communication.Function): what the host's main
// window and its menu functions expose to the screens.
namespace Communication.Function
{
    /// <summary>A menu function, as the main window reports it (e.g. the one being edited).</summary>
    public interface IFunction
    {
        string FunctionName { get; }
    }

    /// <summary>The host's main window, as a screen sees it through Module.Mainframe.</summary>
    public interface IMainframe
    {
        /// <summary>The function whose screen is being edited elsewhere in the host, or null.</summary>
        IFunction mainframeIsEdit();
        void endEditOnMainframe();
        void StopChat();
        global::Entities.UserEntity getUser();
    }
}
