// Stand-in for the host program's plug-in interface (robotManager.Products.IProduct): the host
// creates the product and calls these members; it is not rebuilt.
using System.Windows.Controls;

namespace robotManager.Products
{
    public interface IProduct
    {
        void Initialize();
        void Dispose();
        void Start();
        void Stop();
        UserControl Settings { get; }
        bool IsStarted { get; }
    }
}
