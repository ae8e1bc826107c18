using System;
using System.Globalization;
using System.Security.Cryptography;

namespace Prilelix.DAL.Framework.Text
{

	#region StringGenerator Class

	/// <summary>
    /// This <see langword="StringGenerator"/> class is utility class use for generating random characters based on desired mask.
	///</summary>
    public static class StringGenerator
    {
        /// <summary>
        /// The default mask character.
        /// </summary>
        public const char defaultMaskChar = '#';

        /// <summary>
        /// Cap on generation attempts, so a mask that cannot avoid the banned words still ends
        /// instead of looping forever.
        /// </summary>
        private const int maxLoop = 32767;

        /// <summary>
        /// Returned instead of a code when the mask itself holds a banned word or the attempt cap
        /// is reached.
        /// </summary>
        private const string IllegalMessage = "Illegal mask";

        /// <summary>
        /// This method generates random strings based on the parameters provided 
        /// like mask , and the chars that will replace the mask chars 
        /// and the desired format of the random string. The illegalPattern
        /// is the set of strings that is not allowed to be generated.
        /// </summary>
        /// <param name="inputMask">The desired mask of the random string.</param>
        /// <param name="IllegalPattern">The desired list of illegal words that should not be included in the generated string.</param>
        /// <returns>It returns a string based on the type parameter provided</returns>
        public static string Generate(string inputMask, string IllegalPattern)
        {
            // Leading and trailing spaces are dropped, so they never reach the output and never
            // count as mask positions.
            string _Mask = inputMask.Trim(); // Trim the mask 
            string _generatedString = string.Empty;
            int _loop = 0;

            if (_Mask.Length == 0)
                return string.Empty;

            // The untrimmed mask is checked before any generation, so a banned word written
            // literally into the mask fails at once.
            if (CheckIllegalWords(inputMask, IllegalPattern))
                return IllegalMessage;

            // Builds a whole candidate, then retries until it contains no banned word, for at most
            // maxLoop attempts.
            do
            {
                _generatedString = string.Empty;
                for (int i = 0; i < _Mask.Length; i++)
                {
                    // Each mask character becomes one letter or digit; every other character is
                    // copied as it is.
                    if (_Mask[i] == defaultMaskChar)
                        _generatedString += GenerateRandomChar().ToString();
                    else
                        _generatedString += _Mask[i];
                }

                // Handle the infinite loop by doing a fixed loop.
                _loop++;
                if (_loop >= maxLoop)
                    return IllegalMessage;
            }
            while (CheckIllegalWords(_generatedString, IllegalPattern));

            // return the generated string
            return _generatedString;
        }

        /// <summary>
        /// This method generates random strings based on the parameters provided 
        /// like mask , maskchar and the chars that will replace the mask chars 
        /// and the desired format of the random string. The illegalPattern
        /// is the set of strings that is not allowed to be generated.
        /// </summary>
        /// <param name="inputMask">The desired mask of the random string.</param>
        /// <param name="maskChar">The desired mask character that will be identified.</param>
        /// <param name="IllegalPattern">The desired list of illegal words that should not be included in the generated string.</param>
        /// <returns>It returns a string based on the type parameter provided</returns>
        public static string Generate(string inputMask, char maskChar, string IllegalPattern)
        {
            string _Mask = inputMask.Trim(); // Trim the mask 
            string _generatedString = string.Empty;
            int _loop = 0;

            // A zero mask character would match nothing useful, so it yields an empty string like
            // an empty mask.
            if ((_Mask.Length == 0) || (maskChar == 0))
                return string.Empty;

            if (CheckIllegalWords(inputMask, IllegalPattern))
                return IllegalMessage;

            do
            {
                _generatedString = string.Empty;
                for (int i = 0; i < _Mask.Length; i++)
                {
                    if (_Mask[i] == maskChar)
                        _generatedString += GenerateRandomChar().ToString();
                    else
                        _generatedString += _Mask[i].ToString();
                }

                // Handle the infinite loop by doing a fixed loop.
                _loop++;
                if (_loop >= maxLoop)
                    return IllegalMessage;
            }
            while (CheckIllegalWords(_generatedString, IllegalPattern));

            // return the generated string
            return _generatedString;
        }
        
        /// <summary>
        /// This method generates random strings based on the parameters provided 
        /// like mask , and the chars that will replace the mask chars 
        /// and the desired format of the random string. The illegalPattern
        /// is the set of strings that is not allowed to be generated.
        /// </summary>
        /// <param name="inputMask">The desired mask of the random string.</param>
        /// <param name="conv">Use this parameter to specify what characters are available</param>
        /// <param name="txtstyle">Use this parameter to specify the text style of the available text.</param>
        /// <param name="IllegalPattern">The desired list of illegal words that should not be included in the generated string.</param>
        /// <returns>It returns a string based on the type parameter provided</returns>
        public static string Generate(string inputMask, ConvertType conv, TextStyle txtstyle, string IllegalPattern)
        {
            string _Mask = inputMask.Trim(); // Trim the mask 
            string _generatedString = string.Empty;
            int _loop = 0;

            if (_Mask.Length == 0)
                return string.Empty;

            if (CheckIllegalWords(inputMask, IllegalPattern))
                return IllegalMessage;

            do
            {
                _generatedString = string.Empty;
                for (int i = 0; i < _Mask.Length; i++)
                {
                    if (_Mask[i] == defaultMaskChar)
                    {
                        char generateChar;
                        switch (conv)
                        {
                            case ConvertType.Text:                        
                                switch (txtstyle)
                                {
                                    // TextSmall draws from GenerateRandomUppercaseLetter, which
                                    // returns only letters that are not capitals.
                                    case TextStyle.TextSmall:
                                        _generatedString += GenerateRandomUppercaseLetter().ToString();
                                        break;
                                    case TextStyle.TextCapital:
                                        _generatedString += GenerateRandomCapitalLetter().ToString();
                                        break;
                                    default:
                                        _generatedString += GenerateRandomLetter().ToString();
                                        break;
                                }
                                break;
                            case ConvertType.Numeric:
                                _generatedString += GenerateRandomCharDigit().ToString();
                                break;
                            // AlphaNumeric, or any other value: a letter or digit, with the case
                            // forced only when a letter is drawn; digits pass through.
                            default:
                                generateChar = GenerateRandomChar();
                                switch (txtstyle)
                                {
                                    case TextStyle.TextCapital:
                                        // The style rule is applied only to letters, so a drawn
                                        // digit is kept whatever the style.
                                        if (InCharacterRange(generateChar))
                                            while (!IsCapitalChar(generateChar))
                                                generateChar = GenerateRandomChar();
                                        break;
                                    case TextStyle.TextSmall:
                                        if (InCharacterRange(generateChar))
                                            while (IsCapitalChar(generateChar))
                                                generateChar = GenerateRandomChar();
                                        break;
                                }
                                _generatedString += generateChar;
                                break;
                        }
                    }
                    else
                    {
                        _generatedString += _Mask[i];
                    }
                }

                // Handle the infinite loop by doing a fixed loop.
                _loop++;
                if (_loop >= maxLoop)
                    return IllegalMessage;
            }
            while (CheckIllegalWords(_generatedString, IllegalPattern));

            // return the generated string
            return _generatedString;
        }

        /// <summary>
        /// This method generates random strings based on the parameters provided 
        /// like mask , maskchar and the chars that will replace the mask chars 
        /// and the desired format of the random string. The illegalPattern
        /// is the set of strings that is not allowed to be generated.
        /// </summary>
        /// <param name="inputMask">The desired mask of the random string.</param>
        /// <param name="conv">Use this parameter to specify what characters are available</param>
        /// <param name="txtstyle">Use this parameter to specify the text style of the available text.</param>
        /// <param name="maskChar">The desired mask character that will be identified.</param>
        /// <param name="IllegalPattern">The desired list of illegal words that should not be included in the generated string.</param>
        /// <returns>It returns a string based on the type parameter provided</returns>
        public static string Generate(string inputMask, ConvertType conv, TextStyle txtstyle, char maskChar, string IllegalPattern)
        {
            string _Mask = inputMask.Trim(); // Trim the mask 
            string _generatedString = string.Empty;
            int _loop = 0;

            if ((_Mask.Length == 0) || (maskChar == 0))
                return string.Empty;

            if (CheckIllegalWords(inputMask, IllegalPattern))
                return IllegalMessage;

            do
            {
                _generatedString = string.Empty;
                for (int i = 0; i < _Mask.Length; i++)
                {
                    if (_Mask[i] == maskChar)
                    {
                        char generateChar;
                        switch (conv)
                        {
                            case ConvertType.Text:
                                switch (txtstyle)
                                {
                                    // Same mapping as the default-mask overload: TextSmall gives a
                                    // letter that is not a capital.
                                    case TextStyle.TextSmall:
                                        _generatedString += GenerateRandomUppercaseLetter().ToString();
                                        break;
                                    case TextStyle.TextCapital:
                                        _generatedString += GenerateRandomCapitalLetter().ToString();
                                        break;
                                    default:
                                        _generatedString += GenerateRandomLetter().ToString();
                                        break;
                                }
                                break;
                            case ConvertType.Numeric:
                                _generatedString += GenerateRandomCharDigit().ToString();
                                break;
                            default:
                                generateChar = GenerateRandomChar();
                                switch (txtstyle)
                                {
                                    case TextStyle.TextCapital:
                                        if (InCharacterRange(generateChar))
                                            while (!IsCapitalChar(generateChar))
                                                generateChar = GenerateRandomChar();
                                        break;
                                    case TextStyle.TextSmall:
                                        if (InCharacterRange(generateChar))
                                            while (IsCapitalChar(generateChar))
                                                generateChar = GenerateRandomChar();
                                        break;
                                }
                                _generatedString += generateChar;
                                break;
                        }
                    }
                    else
                    {
                        _generatedString += _Mask[i];
                    }
                }

                // Handle the infinite loop by doing a fixed loop.
                _loop++;
                if (_loop >= maxLoop)
                    return IllegalMessage;
            }
            while (CheckIllegalWords(_generatedString, IllegalPattern));

            // return the generated string
            return _generatedString;
        }

        /// <summary>
        /// This method returns a random character
        /// </summary>
        /// <returns>It returns a random character</returns>
        public static char GenerateRandomChar()
        {
            byte[] intRandom = new byte[1];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            // The buffer starts at zero and character 0 is out of range, so the loop below always
            // draws at least one byte.
            char retChar = (char) Int16.Parse(intRandom.GetValue(0).ToString());

            // Rejection sampling: bytes are redrawn until one maps to an ASCII letter or digit, so
            // each of the 62 is equally likely.
            while (!InRange(retChar))
            {
                rng.GetBytes(intRandom);
                retChar = (char)Int16.Parse(intRandom.GetValue(0).ToString());
            }
            rng.Dispose();
            return retChar;
        }

        /// <summary>
        /// This method returns a random digit
        /// </summary>
        /// <returns>It returns a random digit</returns>
        public static char GenerateRandomCharDigit()
        {
            // Filters the 62-character draw down to the 10 digits, again by redrawing.
            char retChar = GenerateRandomChar();
            while (!InNumericRange(retChar))
                retChar = GenerateRandomChar();
            return retChar;
        }

        /// <summary>
        /// This method returns a random letter
        /// </summary>
        /// <returns>It returns a random letter</returns>
        public static char GenerateRandomLetter()
        {
            char retChar = GenerateRandomChar();
            while (!InCharacterRange(retChar))
                retChar = GenerateRandomChar();
            return retChar;
        }

        /// <summary>
        /// This method returns a random capital letter
        /// </summary>
        /// <returns>It returns a random capital letter</returns>
        public static char GenerateRandomCapitalLetter()
        {
            char retChar = GenerateRandomLetter();
            while (!IsCapitalChar(retChar))
                retChar = GenerateRandomLetter();
            return retChar;
        }

        /// <summary>
        /// This method returns a random lowercase letter
        /// </summary>
        /// <returns>It returns a random lowercase letter</returns>
        public static char GenerateRandomUppercaseLetter()
        {
            // Keeps redrawing while the letter is a capital, so only lowercase letters come back.
            char retChar = GenerateRandomLetter();
            while (IsCapitalChar(retChar))
                retChar = GenerateRandomLetter();
            return retChar;
        }

        /// <summary>
        /// True only for the 26 capitals, 26 lowercase letters and 10 digits; the order in the
        /// string does not matter.
        /// </summary>
        public static bool InRange(char c)
        {
            string _defaultRange = "QWERTYUIOPLKJHGFDSAZXCVBNMqwertyuioplkjhgfdsazxcvbnm0123456789";
            if (_defaultRange.IndexOf(c) >= 0) return true;
            return false;
        }

        public static bool InCharacterRange(char c)
        {
            string _defaultRange = "QWERTYUIOPLKJHGFDSAZXCVBNMqwertyuioplkjhgfdsazxcvbnm";
            if (_defaultRange.IndexOf(c) >= 0) return true;
            return false;
        }

        public static bool InNumericRange(char c)
        {
            string _defaultRange = "0123456789";
            if (_defaultRange.IndexOf(c) >= 0) return true;
            return false;
        }

        public static bool IsCapitalChar(char c)
        {
            string _capitalRange = "QWERTYUIOPLKJHGFDSAZXCVBNM";
            if (_capitalRange.IndexOf(c) >= 0) return true;
            return false;
        }

        /// <summary>
        /// Pattern holds banned words split by '/', for example "abc/xyz". Matching is a
        /// case-insensitive substring test, so "xAbCy" is banned. Pattern and s must not be null.
        /// </summary>
        public static bool CheckIllegalWords(string s, string pattern)
        {
            string[] ptr;

            //if no pattern return false
            if (pattern.Trim().Length==0) return false;

            // Empty pieces, such as from "abc//xyz" or a trailing '/', are skipped below rather
            // than matching everything.
            ptr=pattern.Split('/');

            foreach(string p in ptr)
                //do not check on empty or null patterns
                if ((p.Trim().Length!=0) && (s.ToUpper(CultureInfo.InvariantCulture).IndexOf(p.ToUpper(CultureInfo.InvariantCulture)) >= 0))
                    return true;

            return false;
        }

        /// <summary>
        /// This method returns the <see langword="ConvertType"/> based on the type provided.
        ///</summary>
        /// <param name="type">An <see langword="int"/> representation of the <see langword="ConvertType"/> to return.</param>
        /// <returns>A <see langword="ConvertType"/> that represents <c>type</c>.</returns>
        public static ConvertType ParseConvert(int type)
        {
            // 1 maps to AlphaNumeric, 2 to Numeric, and any other value to Text.
            return (type == 1 ? ConvertType.AlphaNumeric : type == 2 ? ConvertType.Numeric : ConvertType.Text);
        }

        /// <summary>
        /// This method returns the <see langword="TextStyle"/> based on the type provided.
        ///</summary>
        /// <param name="type">An <see langword="int"/> representation of the <see langword="TextStyle"/> to return.</param>
        /// <returns>A <see langword="TextStyle"/> that represents <c>type</c>.</returns>
        public static TextStyle ParseTextStyle(int type)
        {
            // 1 maps to TextRandom, 2 to TextCapital, and any other value to TextSmall.
            return (type == 1 ? TextStyle.TextRandom : type == 2 ? TextStyle.TextCapital : TextStyle.TextSmall);
        }

        /// <summary>
        /// This method produces the total number of possible generated strings 
        /// based on the parameters provided.
        ///</summary>
        /// <param name="msk">Denotes the desired mask </param>
        /// <param name="mchar">Specifies the the mask char</param>
        /// <param name="cv">An <see langword="int"/> representation of the <see langword="ConvertType"/> type for the availability of characters for random string creation</param>
        /// <param name="style">An <see langword="int"/> representation of the <see langword="TextStyle"/> type .</param>
        /// <returns>A <see langword="long"/> that represents the total number of possible strings that can be generated.</returns>
        public static long CountText(string msk, char mchar, int cv, int style)
        {
            // Each mask character may be any of the charcount characters, repeats included. For
            // example, a numeric mask with three mask characters gives 10 * 10 * 10 = 1000. A
            // count past the range of long throws OverflowException.
            long i = 1;
            int charcount = CountChar(cv, style), maskcount = CountMskChar(msk, mchar);

            for (int c = 0; c < maskcount; c++)
                i = checked(i * charcount);

            // A product of 1 means there were no mask characters, which is reported as 0. A single
            // mask character over one choice would also give 0.
            return (i == 1 ? 0 : i);
        }

        /// <summary>
        /// This method returns the total number of mask chars 
        /// </summary>
        /// <param name="msk">The given mask to .</param>
        /// <param name="mchar">The mask char that will count from the mask</param>
        /// <returns>It returns an integer count of the mask char</returns>
        public static int CountMskChar(string msk, char mchar)
        {
            int i = 0;
            // An exact character count over the untrimmed mask.
            for (int c = 0; c < msk.Length; c++)
                if (msk[c] == mchar)
                    i++;
            return i;
        }

        /// <summary>
        /// This method returns the total number of characters 
        /// </summary>
        /// <param name="cvtype">Specifies the <see langword="ConverType"/> </param>
        /// <param name="tstyle">Specifies the <see langword="TextStyle"/></param>
        /// <returns>It returns an integer count of the total characters</returns>
        public static int CountChar(int cvtype, int tstyle)
        {
            int i = 0;
            switch (cvtype)
            {
                case (int)ConvertType.Numeric:
                    i = 10;
                    break;
                case (int)ConvertType.Text:
                    // 52 is both cases of the 26 letters; either single case gives 26.
                    i = (tstyle == (int)TextStyle.TextRandom ? 52 : 26);
                    break;
                default:
                    // AlphaNumeric and unknown types count 62 (52 letters + 10 digits) for random
                    // case, or 36 (26 letters + 10 digits) otherwise.
                    i = (tstyle == (int)TextStyle.TextRandom ? 62 : 36);
                    break;
            }
            return i;
        }
    }
	#endregion
}
