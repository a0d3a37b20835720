using ChangeLogParser;

using Xunit;

namespace CustomPayloadMonitor.Tests.Libraries;

public class ChangeLogParserTests
{
    private const string ChangeLog = """
        # Changelog
        ## [1.3.0] - 2024-05-01
        ### Added
        - `Grasshopper` widget [CPI-12](https://tracker.example/CPI-12)
        ### Fixed
        - Reconnect after timeout
        ## [1.2.0] - 2024-01-10
        - Terrain following
        ## [1.1.0] - 2023-12-01
        - First release
        """;

    [Fact]
    public void ParseChangeLog_ReturnsOnlyVersionsNewerThanTheGivenOne()
    {
        // The given version is exclusive: the 1.1.0 section is dropped and only newer sections
        // come back, newest first.
        var nodes = new Parser().ParseChangeLog(ChangeLog, "1.1.0");

        Assert.Equal(["1.3.0", "1.2.0"], nodes.Select(node => node.Version));
        // Backticks and the bracketed tracker link are stripped from the entry text.
        Assert.Equal(["Grasshopper widget"], nodes[0].Added);
        Assert.Equal(["Reconnect after timeout"], nodes[0].Fixed);
        // The 1.2.0 section has no "###" heading, so its bullet is expected in Added.
        Assert.Equal(["Terrain following"], nodes[1].Added);
    }

    [Fact]
    public void GetVersion_ReturnsTheTopVersion_OrNullWithoutHeader()
    {
        // The CRLF copy checks that the top header is still found with Windows line endings.
        Assert.Equal(new Version(1, 3, 0), new Parser().GetVersion(ChangeLog.Replace("\n", "\r\n")));
        Assert.Null(new Parser().GetVersion("no versions here"));
    }

    [Fact]
    public void ParseChangeLog_LineEmptyAfterCleaning_Throws()
    {
        // The only line under 2.0.0 is a bare tracker reference, so cleaning leaves it empty and
        // the parser throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => new Parser().ParseChangeLog("## [2.0.0]\n[CPI-1]", "1.0.0"));
    }
}
