using System;

namespace Privobex.ProGet.Setup
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
        }
    }
}
