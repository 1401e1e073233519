/*
 * Declares an empty public class whose parameterless constructor does nothing.
 */
using System.Windows.Forms;

namespace MediaStreamer
{
    public class DialogHandler
    {
        public DialogHandler()
        {
        }
    }
}
