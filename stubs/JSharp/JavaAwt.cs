// Stand-in for the J# runtime (vjslib): the few java.awt members left in the data package's session
// (window and action listeners, a layout constraint). No window system: nothing raises these events.
namespace java.awt
{
    public class GridBagConstraints
    {
        public const int NONE = 0;

        public int gridx;
        public int gridy;
        public int gridwidth = 1;
        public int fill = NONE;
    }
}

namespace java.awt.@event
{
    public class WindowEvent : System.EventArgs { }

    public class ActionEvent : System.EventArgs { }

    public interface WindowListener
    {
        void windowActivated(WindowEvent e);

        void windowClosed(WindowEvent e);

        void windowClosing(WindowEvent e);

        void windowDeactivated(WindowEvent e);

        void windowDeiconified(WindowEvent e);

        void windowIconified(WindowEvent e);

        void windowOpened(WindowEvent e);
    }

    public interface ActionListener
    {
        void actionPerformed(ActionEvent e);
    }
}
