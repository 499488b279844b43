// Stand-in for the maker's Translator library: turns an exception into the Vietnamese text that the
// screens show to the user.
using System;
using AppcationExceptions;

namespace Translator
{
    public static class ExceptionTranslator
    {
        /// <summary>An error reported by the data services (the database refused the change).</summary>
        public static string Translate(CommonException ex)
        {
            return "Lỗi cơ sở dữ liệu: " + ex.Message;
        }

        /// <summary>Any other error.</summary>
        public static string UnknowException(Exception ex)
        {
            return "Lỗi không xác định: " + ex.Message;
        }
    }
}
