// Stand-ins for the Windows Media Player and Flash ActiveX controls: each shows the file it was given.
namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : System.Windows.Forms.Label
    {
        public string URL
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : System.Windows.Forms.Label
    {
        public string Movie
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
