// Stand-in for Microsoft.VisualBasic.Forms, which ships only with the Windows desktop runtime:
// just the types and members that DeviceManagement's My_Project files use.
namespace Microsoft.VisualBasic.ApplicationServices
{
    /// <summary>
    /// Empty here, unlike the real class, which offers members such as CommandLineArgs.
    /// </summary>
    public class ConsoleApplicationBase
    {
    }
}

namespace Microsoft.VisualBasic.Devices
{
    public class Computer
    {
        public Microsoft.VisualBasic.MyServices.FileSystemProxy FileSystem { get; } = new Microsoft.VisualBasic.MyServices.FileSystemProxy();
    }
}

namespace Microsoft.VisualBasic.MyServices
{
    public class FileSystemProxy
    {
        public System.IO.StreamReader OpenTextFileReader(string file)
        {
            return Microsoft.VisualBasic.FileIO.FileSystem.OpenTextFileReader(file);
        }
    }
}
