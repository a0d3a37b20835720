using Microsoft.Extensions.Options;

using System.ComponentModel.DataAnnotations;

namespace Stat.Hosting.Avalonia.Options;

[OptionsValidator]
public sealed partial class ValidateAvaloniaLogSinkOptions : IValidateOptions<AvaloniaLogSinkOptions>;
