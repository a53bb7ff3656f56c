using System;
using System.Collections.Generic;

namespace LibSMXReport.Handler
{
    /// <summary>
    /// error handling
    /// </summary>
    class ErrorHandler
    {
        /// <summary>
        /// "list" with possible Errors
        /// linked list, so the lifes easier
        /// </summary>
        private LinkedList<Exception> mErrors;

        /// <summary>
        /// return if no errors found
        /// </summary>
        public bool Fine
        {
            // True exactly when the error list is empty.
            get { return (Count == 0); }
        }

        /// <summary>
        /// amount of possible errors
        /// </summary>
        public int Count
        {
            get { return mErrors.Count; }
        }

        /// <summary>
        /// call the reset
        /// </summary>
        public ErrorHandler()
        {
            Reset();
        }

        /// <summary>
        /// linked list of errors migh result
        /// </summary>
        /// <returns>the error list</returns>
        public LinkedList<Exception> GetList()
        {
            // Returns the live list, so changes by the caller affect this handler and Reset
            // replaces it with a new one.
            return mErrors;
        }

        /// <summary>
        /// make a new Error List
        /// </summary>
        public void Reset()
        {
            mErrors = new LinkedList<Exception>();
        }

        /// <summary>
        /// put "error" at the end of the Error List
        /// </summary>
        /// <param name="ex">found / assumable Errors </param>
        public void Push(Exception ex)
        {
            mErrors.AddLast(ex);
        }

        /// <summary>
        /// get "error" on top of the Error List
        /// </summary>
        /// <returns>found / assumable Errors</returns>
        public Exception Pop()
        {
            // Takes errors from the front, so they come out in the order pushed; an empty list
            // returns null.
            Exception ex = null;
            if (mErrors.Count > 0)
            {
                ex = mErrors.First.Value;
                mErrors.RemoveFirst();
            }
            return ex;
        }
    }
}
