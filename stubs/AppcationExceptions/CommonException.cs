// Stand-in for the maker's exception library: the error that the data services throw when the
// database refuses a change (duplicate key, a record still in use).
using System;

namespace AppcationExceptions
{
    public class CommonException : Exception
    {
        public CommonException(string message) : base(message) { }
    }
}
