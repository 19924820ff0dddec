namespace Anticupid360
{
    /// <summary>
    /// This is the Game's main method
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Entry point. Dispose closes the game's resources once Run returns.
        /// </summary>
        private static void Main(string[] args)
        {
            using (var game = new BaseXNAProject.Client.ClientGame())
            {
                game.Run();
            }
        }
    }
}
