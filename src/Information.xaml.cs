/*
 * Window whose only code builds its layout from XAML markup.
 */
using System.Windows;

namespace VectorMath
{
    public partial class Information : Window
    {
        public Information()
        {
            InitializeComponent();
        }
    }
}
