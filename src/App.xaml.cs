using System.Windows;

namespace VectorMath
{
    public partial class App : Application
    {
    }
}
