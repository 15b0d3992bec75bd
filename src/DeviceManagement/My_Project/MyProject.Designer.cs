#pragma warning disable IDE1006
namespace DeviceManagement.My
{
    [global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    internal static class MyProject
    {
        private static readonly MyComputer computer = new MyComputer();

        internal static MyComputer Computer
        {
            get
            {
                return computer;
            }
        }
    }
}
#pragma warning restore IDE1006
