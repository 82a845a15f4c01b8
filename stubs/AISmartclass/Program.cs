// Stand-in for the teacher program that the updater installs: it writes started.txt beside itself.
class Program
{
    static void Main()
    {
        System.IO.File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + "started.txt", "started");
    }
}
