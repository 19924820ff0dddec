using System;
using System.Collections.Generic;
using System.Reflection;
using BaseXNAProject.Client;
using BaseXNAProject.Client.UIComponents;
using BaseXNAProject.Constants;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BaseXNAProject.Tests
{
    /// <summary>
    /// The one game of the test run: ClientGame started as Program starts it and run for one
    /// frame, so its window, GraphicsDevice and every screen's content are loaded.
    /// </summary>
    public class GameFixture : IDisposable
    {
        internal readonly ClientGame Game;

        public GameFixture()
        {
            Game = new ClientGame();
            Game.RunOneFrame();
        }

        internal Dictionary<UIConstants.ComponentName, OurGameComponent> Components
        {
            get
            {
                FieldInfo componentsField = typeof(ClientGame).GetField("gameComponents", BindingFlags.NonPublic | BindingFlags.Instance);
                return (Dictionary<UIConstants.ComponentName, OurGameComponent>)componentsField.GetValue(Game);
            }
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
