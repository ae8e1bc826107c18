using System.Text.RegularExpressions;

namespace Prilelix.DAL.Framework.Text
{
	#region StringManipulation Class
	/// <summary>
	/// This <see langword="StringManipulation"/> class has the following static methods:
	/// StripHtml, StripProgram, StripNewLine, RealNewLine and what not.  As simple as 
	/// that.  It's meant to encapsulate various little string manipulations, either 
	/// potentially non-intuitive or a simple cleanup.
	/// </summary>
	public sealed class StringManipulation 
    {
        /// <summary>
        /// The private constructor stops instances; all members are static.
        /// </summary>
        private StringManipulation()
        {
        }

		#region Methods
        /// <summary>
        /// Helper method that removes all of the HTML tags from a string
        /// </summary>
        /// <param name="input">The text to strip</param>
        /// <returns>A stripped version of the string</returns>
        public static string StripHtml(string input)
        {
            // Null and empty input are returned unchanged.
            if ((input != string.Empty)&&(input!=null))
                return htmlRegExp.Replace(input, "");
            else
                return input;
        }

        /// <summary>
        /// Helper method that removes all of the programming  tags from a string
        /// </summary>
        /// <param name="input">The text to strip</param>
        /// <returns>A stripped version of the string</returns>
        public static string StripProgram(string input)
        {
            if ((input != string.Empty)&&(input!=null))
                return programRegExp.Replace(input, "");
            else
                return input;
        }

        /// <summary>
        /// Helper method that removes new line characters from the input
        /// </summary>
        /// <param name="input">The text to strip</param>
        /// <returns>A stripped version of the string</returns>
        public static string StripNewLine(string input)
        {
            if ((input != string.Empty)&&(input!=null))
            return newlineRegExp.Replace(input, " ");
            else
                return input;
        }

        /// <summary>
        /// Helper method that converts new line characters to valid html break tags
        /// </summary>
        /// <param name="input">The string to convert</param>
        /// <returns>A string with new lines converted to &lt;BR&gt; tags</returns>
        public static string RealNewLine(string input)
        {
            if ((input != string.Empty)&&(input!=null))
                return newlineRegExp.Replace(input, "<br>");
            else
                return input;
        }

        /// <summary>
        /// This method is meant to parse a string and properly escape out any escape 
        /// sequences for languages like JavaScript or VBScript.  Because it acts on a 
        /// string in the manner it does, it should be called last in a chain of text 
        /// manipulation.
        /// </summary>
        /// <param name="input">The string to modify</param>
        /// <returns>A version of the input string with all JScript/VBScript escape characters properly escaped</returns>
        public static string FormatEscapes(string input)
        {
            if ((input != string.Empty)&&(input!=null))
            {
                // Backslashes are doubled first, then quotes are escaped. Each newline and
                // carriage return gets a backslash placed before it and is itself kept.
                return input.Replace("\\", "\\\\").Replace("\"", "\\\"")
                    .Replace("\n", "\\\n")
                    .Replace("\r", "\\\r");
            }
            else
                return input;
        }

        /// <summary>
        /// This method is meant to parse a string and properly escape out any escape 
        /// sequences for C#. Because it acts on a 
        /// string in the manner it does, it should be called last in a chain of text 
        /// manipulation.
        /// </summary>
        /// <param name="input">The string to modify</param>
        /// <returns>A version of the input string with all C# escape characters properly escaped</returns>
        public static string TrimStringForClientScript(string input)
        {
            // Backslashes must be doubled before quotes are escaped, or the backslash added to
            // each quote would be doubled too.
            return input.Replace(@"\", @"\\").Replace("'", @"\'");
        }
		#endregion

        /// <summary>
        /// Non-greedy, so each tag is removed on its own and the text between tags is kept.
        /// </summary>
        private static Regex htmlRegExp = new Regex("<.*?>");
        /// <summary>
        /// (.|\n) is used because '.' does not match a newline, so a block spanning lines is still
        /// removed whole.
        /// </summary>
        private static Regex programRegExp = new Regex("<program>(.|\n)*?</program>");
        /// <summary>
        /// Only the CRLF pair matches; a lone "\n" or "\r" is left in place.
        /// </summary>
        private static Regex newlineRegExp = new Regex("\r\n");
	}
	#endregion
}
