/*
 * Holds one piece of a StringArray line and renders it as exactly Length characters. ToString
 * fills a buffer with the padding character and then copies the value in, at the start for right
 * padding or shifted right by the shortfall for left padding. A value longer than Length is cut to
 * its first Length characters, whichever side the padding is on.
 */
using System.Text;

namespace Prilelix.DAL.Framework.Text
{
    internal class StringPart
    {
        private StringArray stringArray;
        private string value;
        private int position = int.MinValue;
        private int length = int.MinValue;
        private char paddingChar = ' ';
        private PaddingPosition paddingPosition = PaddingPosition.Left;

        public StringPart(StringArray stringArray, string value,
            int position, int length, char paddingChar,
            PaddingPosition paddingPosition)
        {
            this.stringArray = stringArray;
            // A null value is stored as empty, so ToString gives padding only.
            this.value = (value == null ? "" : value);
            this.position = position;
            this.length = length;
            this.paddingChar = paddingChar;
            this.paddingPosition = paddingPosition;
        }

        public int Position
        {
            get
            {
                return this.position;
            }
        }

        public int Length
        {
            get
            {
                return this.length;
            }
        }

        public override string ToString()
        {
            StringBuilder paddedString = new StringBuilder(
                    new string(this.paddingChar, this.length));
            int valuePosition = 0;
            // Example: value "42", length 5 and padding '0' give d = 3, which renders "00042" when
            // left-padded and "42000" when right-padded.
            int d = length - value.Length;
            if (d > 0 && paddingPosition == PaddingPosition.Left)
            {
                valuePosition = d;
            }
            for (int i = 0; i < value.Length && valuePosition + i < paddedString.Length; i++)
            {
                paddedString[valuePosition + i] = value[i];
            }
            return paddedString.ToString();
        }
    }
}
