/*
 * Checks that the root canvas scale follows the screen height given in an environment variable,
 * 1440 giving a factor of 2.
 */
using System;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void CanvasIsScaledByScreenHeight()
    {
        Environment.SetEnvironmentVariable("UNITY_SCREEN_HEIGHT", "1440");
        try
        {
            new Play().Start();
            Assert.Equal(2f, GameObject.Find("Canvas").GetComponent<Canvas>().scaleFactor);
        }
        finally
        {
            // Cleared so the height does not carry into other tests.
            Environment.SetEnvironmentVariable("UNITY_SCREEN_HEIGHT", null);
        }
    }
}
