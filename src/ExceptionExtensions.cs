/*
 * Joins an exception's message with every nested inner message, outermost first, one per line.
 */
using System;
using System.Text;

namespace Lanlelia.Bangong.Loader
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// 错误信息，连同每一层内部错误的信息，一行一条
        /// </summary>
        public static string GetMessage(this Exception ex)
        {
            var message = new StringBuilder(ex.Message);
            for (var inner = ex.InnerException; inner != null; inner = inner.InnerException)
            {
                // The line break comes before each inner message, so the result has no trailing
                // newline.
                message.AppendLine().Append(inner.Message);
            }
            return message.ToString();
        }
    }
}
