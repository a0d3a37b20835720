/*
 * Lets one section of a JSON settings file in the host's content root be changed and written back.
 * Update reads the current file and takes the section's deserialized values, or the monitored
 * current values when the section is absent. It then applies the caller's changes, replaces the
 * section and rewrites the whole file indented. Reads go through IOptionsMonitor, so new values
 * show there only if that file's configuration source reloads on change.
 */
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;

using Stat.Hosting.Avalonia.Options;

using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Stat.Hosting.Avalonia.Internal;

internal sealed class WritableOptions<TOptions> : IWritableOptions<TOptions>
    where TOptions : class, new()
{
    private readonly string _section;
    private readonly string _physicalPath;

    private readonly JsonDocumentOptions _jsonDocumentOptions = new()
    {
        CommentHandling = JsonCommentHandling.Skip
    };

    private readonly JsonSerializerOptions _jsonSerializerOptions = new()
    {
        Converters =
        {
            new JsonStringEnumConverter()
        },
        WriteIndented = true
    };

    public WritableOptions(IHostEnvironment environment, IOptionsMonitor<TOptions> options, string section, string file)
    {
        OptionsMonitor = Diagnostics.Check.NotNull(options);
        _section = Diagnostics.Check.NotEmpty(section);
        IFileInfo fileInfo = Diagnostics.Check.NotNull(environment).ContentRootFileProvider.GetFileInfo(Diagnostics.Check.NotEmpty(file));
        string? physicalPath = Diagnostics.Validate.NotNull(fileInfo).PhysicalPath;
        // The file must map to a non-empty physical path on disk.
        _physicalPath = Diagnostics.Validate.NotEmpty(physicalPath);
    }

    /// <inheritdoc />
    public IOptionsMonitor<TOptions> OptionsMonitor { get; }

    public TOptions Value => OptionsMonitor.CurrentValue;

    public void Update(Action<TOptions> applyChanges)
    {
        _ = Diagnostics.Check.NotNull(applyChanges);

        TOptions? options = null;

        string sourceText = File.ReadAllText(_physicalPath);
        JsonNode jsonNode = Diagnostics.Validate.NotNull(JsonNode.Parse(sourceText, documentOptions: _jsonDocumentOptions));
        if (jsonNode.AsObject().TryGetPropertyValue(_section, out JsonNode? section))
        {
            options = JsonSerializer.Deserialize<TOptions>(section, _jsonSerializerOptions);
        }

        try
        {
            // If reading Value throws, a new default instance is used instead.
            options ??= Value;
        }
        catch
        {
            options = new TOptions();
        }

        applyChanges(options!);

        jsonNode[_section] = JsonNode.Parse(JsonSerializer.Serialize(options, _jsonSerializerOptions));

        // Comments are skipped when parsing, so they are not kept in the rewritten file; enums are
        // written as strings.
        File.WriteAllText(_physicalPath, JsonSerializer.Serialize(jsonNode, _jsonSerializerOptions));
    }
}
