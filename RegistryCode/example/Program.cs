using System;
using System.Reflection;
using RegistryCode;

namespace RegistryExample
{
    /// <summary>
    /// Registers an application, sets one of its keys and reads it back, then adds the application
    /// to the login Run key (with this program's path) and removes it again.
    /// </summary>
    static class Program
    {
        const string Run = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

        static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.WriteLine("usage: mono RegistryExample.exe APPLICATION SUBKEY KEY VALUE");
                return 1;
            }
            string Application = args[0], SubKey = args[1], Key = args[2], Value = args[3];

            CheckApplication.RegisterApplication(Application);
            Console.WriteLine("installed: " + CheckApplication.ApplicationInstalled(Application));

            Reg.SetKey(SubKey, Key, Value);
            Console.WriteLine(SubKey + "\\" + Key + ": '" + Reg.GetKey(SubKey, Key) + "'");

            AddToStartup.AddApplicationToStartup(Application, Assembly.GetEntryAssembly().Location);
            Console.WriteLine("Run\\" + Application + ": '" + Reg.GetKey(Run, Application) + "'");
            AddToStartup.RemoveApplicationFromStartup(Application);
            Console.WriteLine("Run\\" + Application + " after removing: '" + Reg.GetKey(Run, Application) + "'");
            return 0;
        }
    }
}
