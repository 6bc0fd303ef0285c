/*
 * Entry point; constructing the console application runs the entire interactive session.
 */
namespace VarekartotekApplication
{
    class Program
    {
        static void Main(string[] args)
        {
            new VarekartotekConsoleApplication();
        }
    }
}
