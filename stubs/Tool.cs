// Stand-in for the installation manager's tools IM.exe and InstallationManager.exe, outside
// programs this machine lacks: prints its own name, then each argument on its own line, and
// exits with the number of arguments.
class Tool
{
    static int Main(string[] args)
    {
        System.Console.WriteLine(System.AppDomain.CurrentDomain.FriendlyName);
        foreach (string arg in args)
            System.Console.WriteLine(arg);
        return args.Length;
    }
}
