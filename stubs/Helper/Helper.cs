// Stand-in for the helper program that the launcher fetches from its server and hands off to
// when the simulator has moved. It only says that it was started, and with what.
using System;

namespace Stubs
{
    public static class Helper
    {
        public static void Main(string[] args)
        {
            Console.WriteLine("Helper stand-in started in " + Environment.CurrentDirectory + " with arguments: [" + string.Join(" ", args) + "]");
        }
    }
}
