using System.ComponentModel.DataAnnotations;

using Stat.Common;
using Stat.Diagnostics;

using Xunit;

namespace CustomPayloadMonitor.Tests.Libraries;

public class StatTests
{
    private enum Level
    {
        [Display(Name = "Low level", Description = "L")] Low,
        [Display(Name = "High level", Description = "H")] High,
    }

    [Fact]
    public void Check_NamesTheCallersArgument_WithTheResourceMessage()
    {
        string blank = "  ";
        string? missing = null;

        // A whitespace-only string counts as empty.
        var empty = Assert.Throws<ArgumentException>(() => Check.NotEmpty(blank));
        // The message names the caller's variable, "blank", although no name was passed in.
        Assert.Equal("Argument 'blank' cannot be empty.", empty.Message);
        Assert.Equal("missing", Assert.Throws<ArgumentNullException>(() => Check.NotNull(missing)).ParamName);
        // IsMatch is given its argument name explicitly.
        Assert.Contains("does not match the pattern", Assert.Throws<ArgumentException>(() => Check.IsMatch("abc", "^[0-9]+$", "code")).Message);
    }

    [Fact]
    public void Validate_ThrowsApplicationStateException_WithTheObjectName()
    {
        object? settings = null;

        // Validate reports bad object state with ApplicationStateException instead of an argument
        // exception.
        var exception = Assert.Throws<ApplicationStateException>(() => Validate.NotNull(settings));
        Assert.Equal("Object 'settings' is null.", exception.Message);
        // On success NotEmpty returns its input, so it can be used inline.
        Assert.Equal("ok", Validate.NotEmpty("ok"));
    }

    [Fact]
    public void SortableObservableCollection_SortsAndInsertsInPlace()
    {
        var collection = new SortableObservableCollection<string>(["delta", "alpha", "charlie"]);

        collection.Sort(item => item);
        // InsertInPlace assumes the list is already sorted in this order: "bravo" goes between and
        // "echo" goes at the end.
        collection.InsertInPlace("bravo", string.CompareOrdinal);
        collection.InsertInPlace("echo", string.CompareOrdinal);

        Assert.Equal(["alpha", "bravo", "charlie", "delta", "echo"], collection);
    }

    [Fact]
    public void EnumExtensions_ReadTheDisplayAttribute()
    {
        Assert.Equal("High level", Level.High.GetDisplayName());
        Assert.Equal("L", Level.Low.GetDescription());
        // Only whole display names are replaced. "other" matches no member and is left unchanged.
        Assert.Equal("H, L, other", "High level, Low level, other".ReplaceEnumDisplayNamesToDescriptions<Level>());
    }
}
