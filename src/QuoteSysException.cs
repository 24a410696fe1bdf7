/*
 * Application-specific exception that only passes its message to Exception.
 */
using System;
using System.Windows.Forms;

namespace QuoteSys
{
    public class QuoteSysException : System.Exception
    {
        public QuoteSysException(string Message) : base(Message)
        {

        }
    }
}
