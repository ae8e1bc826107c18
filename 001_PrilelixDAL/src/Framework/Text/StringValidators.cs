using System.Text.RegularExpressions;

namespace Prilelix.DAL.Framework.Text
{
	#region StringValidators Class
	/// <summary>
	/// StringValidators holds a set of common string input validation checks.
	/// </summary>
    public static class StringValidators
    {
		#region Methods
        /// <summary>
        /// Helper method that uses a valid Guid regular expression to determine 
        /// if the given string is a valid Guid.
        /// </summary>
        /// <param name="input">The string to check</param>
        /// <returns>True if the string is a valid GUID, false otherwise</returns>
        public static bool IsGuid(string input)
        {
            // Requires hyphens in the 8-4-4-4-12 layout with no braces; either case is accepted. A
            // null input makes IsMatch throw.
            Regex guidRegex = new Regex("^[0-9A-F]{8}\\-[0-9A-F]{4}\\-[0-9A-F]{4}\\-[0-9A-F]{4}\\-[0-9A-F]{12}$", RegexOptions.IgnoreCase);
            return guidRegex.IsMatch(input);
        }
		#endregion
    }
	#endregion
}
