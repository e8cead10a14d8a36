// Stand-in for the user32.dll mouse queries (Windows only), answered from Windows Forms' own
// mouse state, which Mono keeps on Linux.
using System.Windows.Forms;

namespace User32
{
    public static class NativeMethods
    {
        public const int SM_SWAPBUTTON = 23;

        public const int VK_LBUTTON = 1;

        public const int VK_RBUTTON = 2;

        public const int VK_MBUTTON = 4;

        public static int GetSystemMetrics(int index)
        {
            if (index == SM_SWAPBUTTON)
            {
                return SystemInformation.MouseButtonsSwapped ? 1 : 0;
            }
            return 0;
        }

        /// <summary>
        /// The high bit is set while the mouse button is down; keys other than the mouse buttons
        /// read as up.
        /// </summary>
        public static short GetAsyncKeyState(int virtualKey)
        {
            MouseButtons pressed = Control.MouseButtons;
            bool down = (virtualKey == VK_LBUTTON && (pressed & MouseButtons.Left) != 0)
                || (virtualKey == VK_RBUTTON && (pressed & MouseButtons.Right) != 0)
                || (virtualKey == VK_MBUTTON && (pressed & MouseButtons.Middle) != 0);
            return down ? unchecked((short)0x8000) : (short)0;
        }
    }
}
