/*
 * Returns the character with code 1 by decoding a one-byte array with the ASCII encoding on every
 * read.
 */
using System.Text;

namespace Prilelix.DAL.Framework.Text
{
    public class SeparatorContants
    {
        public static char ASCII_1
        {
            get
            {
                return Encoding.ASCII.GetString(new byte[] { 1 })[0];
            }
        }
    }
}
