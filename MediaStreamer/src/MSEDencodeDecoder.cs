using System;
using System.Text;

namespace MSEDencodeDecoder
{
    /// <summary>
    /// The MSED format of the program's own data files (the update version file and the lists the
    /// update server sends): the text's UTF-8 bytes in Base64.
    /// </summary>
    public class MSEDEncoder
    {
        public string EncodeString(string Text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Text));
        }

        public string DecodeString(string EncodedText)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(EncodedText.Trim()));
        }
    }
}
