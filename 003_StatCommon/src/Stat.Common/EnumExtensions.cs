/*
 * Turns enum values, including combined flag values, into the names or descriptions from their
 * DisplayAttribute, and maps display names back to descriptions. Each method converts a single
 * name directly; otherwise it splits the text on ", ", converts each piece and joins the results
 * with ", " again. When a member has no DisplayAttribute, or the attribute yields null, the raw
 * member name is returned.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Stat.Diagnostics;

namespace Stat.Common;

public static class EnumExtensions
{
    [Localizable(isLocalizable: false)]
    public static string GetDisplayName<T>(this T enumValue) where T : struct, Enum
    {
        var type = enumValue.GetType();
        string typeMemberName = enumValue.ToString();

        string GetItemDisplayName(string typeMemberName)
        {
            // Only fields whose type is the enum itself match, so the backing value__ field is
            // skipped. A value with no named member (ToString gives a number such as "5") makes
            // GetMember return nothing, and First then throws.
            return type.GetMember(typeMemberName).First(x => x.MemberType == MemberTypes.Field && ((FieldInfo)x).FieldType == type)
                       .GetCustomAttribute<DisplayAttribute>()?.GetName() ?? typeMemberName;
        }

        // Enum.ToString joins combined flags with ", ", so Read | Write gives "Read, Write" and
        // goes down the split path.
        if (!typeMemberName.Contains(", ", StringComparison.InvariantCulture))
        {
            return GetItemDisplayName(typeMemberName);
        }

        var memberNames = typeMemberName.Split(", ");

        var sb = new StringBuilder();

        foreach (string memberName in memberNames)
        {
            sb.Append(CultureInfo.InvariantCulture, $"{GetItemDisplayName(memberName)}, ");
        }

        string result = sb.ToString();

        // Removes the ", " appended after the last item, so "A, B, " becomes "A, B".
        return result[..^2];
    }

    [Localizable(isLocalizable: false)]
    public static string GetDescription<T>(this T enumValue) where T : struct, Enum
    {
        var type = enumValue.GetType();
        string typeMemberName = enumValue.ToString();

        string GetItemDescription(string typeMemberName)
        {
            // Uses the same member lookup as GetDisplayName, but reads the description instead of
            // the name.
            return type.GetMember(typeMemberName).First(x => x.MemberType == MemberTypes.Field && ((FieldInfo)x).FieldType == type)
                       .GetCustomAttribute<DisplayAttribute>()?.GetDescription() ?? typeMemberName;
        }

        if (!typeMemberName.Contains(", ", StringComparison.InvariantCulture))
        {
            return GetItemDescription(typeMemberName);
        }

        var memberNames = typeMemberName.Split(", ");

        var sb = new StringBuilder();

        foreach (string memberName in memberNames)
        {
            sb.Append(CultureInfo.InvariantCulture, $"{GetItemDescription(memberName)}, ");
        }

        string result = sb.ToString();

        return result[..^2];
    }

    /// <summary>
    /// [DisplayName, DisplayName] => [Description, Description]
    /// </summary>
    [Localizable(isLocalizable: false)]
    public static string ReplaceEnumDisplayNamesToDescriptions<T>(this string displayNames) where T : struct, Enum
    {
        Check.NotEmpty(displayNames);

        var type = typeof(T);

        string GetDescriptionByDisplayName(string displayName)
        {
            // Compares against the raw Name property, not the localized GetName result; any text
            // with no matching field is returned unchanged.
            return type.GetMembers()
                       .FirstOrDefault(x => x.MemberType == MemberTypes.Field &&
                                            ((FieldInfo)x).FieldType == type &&
                                            x.GetCustomAttribute<DisplayAttribute>()?.Name == displayName)
                       ?.GetCustomAttribute<DisplayAttribute>()?.GetDescription() ?? displayName;
        }

        if (!displayNames.Contains(", ", StringComparison.InvariantCulture))
        {
            return GetDescriptionByDisplayName(displayNames);
        }

        var displayNameArray = displayNames.Split(", ");

        var sb = new StringBuilder();

        foreach (string displayName in displayNameArray)
        {
            sb.Append(CultureInfo.InvariantCulture, $"{GetDescriptionByDisplayName(displayName)}, ");
        }

        string result = sb.ToString();

        return result[..^2];
    }
}
