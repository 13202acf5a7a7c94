using System.IO;
using System.Text;

namespace Core.Common.IO
{
    /// <summary>
    /// StringWriter que reporta UTF-8, para que el XML serializado declare encoding="utf-8".
    /// </summary>
    public class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
