/*
 * Shared window size and background tile width. ClientGame walks ComponentName values 0 to 6 as
 * ints, so their order sets the drawing and input order.
 */
namespace BaseXNAProject.Constants
{
    public class UIConstants
    {
        public UIConstants()
        {
        }
        public static int WindowWidth = 1280;
        public static int WindowHeight = 720;
        public static int BackgroundSize = 1600;
        public enum ComponentName
        {
            MainGameScreen,
            MainMenu,
            GameOverScreen,
            CreditPage,
            StartScreen,
            StoryScreen,
            Tutorial
        }
    }
}
