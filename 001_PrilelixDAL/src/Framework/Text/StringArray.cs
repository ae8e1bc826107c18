/*
 * Composes a fixed-width line from pieces placed at given column positions. Each Insert records a
 * StringPart and widens the total length to cover position plus length. ToString starts from
 * spaces of that width and copies each padded part over its columns in insertion order, so a later
 * part overwrites an earlier one where they overlap, and columns no part covers stay spaces.
 */
using System.Text;

namespace Prilelix.DAL.Framework.Text
{
    //POSITION扩充类
    internal sealed class StringArray
    {
        private System.Collections.ArrayList stringParts;
        private int stringLength = int.MinValue;

        public StringArray()
        {
            this.stringParts = new System.Collections.ArrayList();
            this.stringLength = 0;
        }

        public void Insert(string value, int position)
        {
            // Uses the value's own length, so a null value throws here.
            this.Insert(value, position, value.Length);
        }

        public void Insert(string value, int position, int length)
        {
            this.Insert(value, position, length, ' ', PaddingPosition.Right);
        }

        public void Insert(string value, int position, int length,
            char paddingChar, PaddingPosition paddingPosition)
        {
            StringPart stringPart = new StringPart(this, value, position,
                length, paddingChar, paddingPosition);
            // Example: parts at 0 with length 5 and at 3 with length 4 give a width of 7.
            if (position + length > stringLength)
            {
                stringLength = position + length;
            }
            this.stringParts.Add(stringPart);
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder(
                new string(' ', this.stringLength));
            string partString = "";
            foreach (StringPart stringPart in this.stringParts)
            {
                partString = stringPart.ToString();
                for (int i = 0; i < stringPart.Length; i++)
                {
                    stringBuilder[stringPart.Position + i] = partString[i];
                }
            }
            return stringBuilder.ToString();
        }
    }
}
