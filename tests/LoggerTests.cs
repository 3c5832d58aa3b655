using System;
using System.IO;
using Logger;
using UnityEngine;
using Xunit;

// Log.Level, Debug.isDebugBuild, the console and the engine's frames are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Output {
    public static string Of(Action action) {
        TextWriter old = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        // Restoring in finally keeps later tests writing to the real console even when the action
        // throws.
        try { action(); } finally { Console.SetOut(old); }
        return writer.ToString();
    }
}

public class LoggerTests {
    private static readonly string NL = Environment.NewLine;

    [Fact]
    public void PrintsFormattedMessageUnderChannelName() {
        Assert.Equal("[general] 3 items on shelf A" + NL, Output.Of(() => Log.General.PrintInfo("{0} items on shelf {1}", 3, "A")));
    }

    [Fact]
    public void LevelsBelowLogLevelAndReleaseBuildsPrintNothing() {
        // Log.Level is shared, so it goes back to DEBUG in finally whatever the asserts do.
        Log.Level = LogLevel.WARNING;
        try {
            Assert.Equal("", Output.Of(() => { Log.JJA.PrintDebug("d"); Log.JJA.PrintInfo("i {0}", 1); }));
            Assert.Equal("Warning: [jja] w" + NL, Output.Of(() => Log.JJA.PrintWarning("w")));
        } finally { Log.Level = LogLevel.DEBUG; }

        // With a release build, even an error prints nothing.
        Debug.isDebugBuild = false;
        try {
            Assert.Equal("", Output.Of(() => Log.EPA.PrintError("e")));
        } finally { Debug.isDebugBuild = true; }
    }

    [Fact]
    public void MessageFormsReachTheirDebugCalls() {
        // A lone message is printed as given, so its braces are not read as a format.
        Assert.Equal("[hhu] {not a format}" + NL, Output.Of(() => Log.HHU.PrintDebug("{not a format}")));
        Assert.Equal("Warning: [hhu] 2 left" + NL, Output.Of(() => Log.HHU.PrintWarning("{0} left", 2)));
        Assert.Equal("Error: [dbe] broken" + NL, Output.Of(() => Log.DBE.PrintError(new InvalidOperationException("broken"))));
    }
}
