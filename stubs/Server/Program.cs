// Stand-in for the app's PHP backend: starts the server (dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080/ [--data <folder>]).
namespace Wellavio.Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            ServerApp.Build(args).Run();
        }
    }
}
