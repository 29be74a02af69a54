/*
 * Window whose constructor only builds its layout from XAML markup.
 */
using System.Windows;

namespace VectorMath
{
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }
    }
}
