/*
 * Shows errors as a modal error box titled with the product name, using the message of the
 * innermost exception.
 */
using System;
using System.Windows.Forms;

namespace TALNENIX.Management
{
    public class ExceptionHandler
    {
        public static void ShowException(Exception ex)
        {
            ShowException(ex, false);
        }
        public static void ShowException(Exception ex, bool showExceptionClass)
        {
            string msg = ExtractExceptionMessage(ex);
            // The type name shown is that of the exception passed in, not of the innermost one
            // whose message appears.
            if (!showExceptionClass)
                MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            else
                MessageBox.Show(string.Format("{0}\n\n{1}", msg, ex.GetType().FullName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }
        public static string ExtractExceptionMessage(Exception ex)
        {
            Exception innerException = ex;
            // Example: an exception wrapping an IOException yields the IOException's message; a
            // null ex throws.
            while (innerException.InnerException != null)
                innerException = innerException.InnerException;

            return innerException.Message;
        }
    }
}
