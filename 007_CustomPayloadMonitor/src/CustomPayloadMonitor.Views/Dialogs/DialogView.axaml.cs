using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views.Dialogs;

internal sealed class DialogView: Window
{
    internal Window    ConfirmationDialog;
    internal TextBlock DialogText;
    internal Button    Yes;
    internal Button    No;

    public DialogView()
    {
        InitializeComponent();
    }

    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
            AvaloniaXamlLoader.Load(this);

        var nameScope = this.FindNameScope();

        ConfirmationDialog = nameScope?.Find<Window   >(name: "ConfirmationDialog");
        DialogText         = nameScope?.Find<TextBlock>(name: "DialogText");
        Yes                = nameScope?.Find<Button>(name: "Yes");
        No                 = nameScope?.Find<Button>(name: "No");
    }
}
