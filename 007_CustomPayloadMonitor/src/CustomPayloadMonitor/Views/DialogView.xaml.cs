/*
 * Shows a modal dialog over the desktop main window and reports whether the user confirmed it. The
 * static Show methods create the window, wait for it to close, then read shared static state. OK,
 * Continue and Enable set isConfirmed to true before closing, while Escape and Cancel just close.
 */
using System.Collections.Generic;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace CustomPayloadMonitor.Views
{
	public partial class DialogView : Window
	{
		/// <summary>
		/// Static, so the instance button handlers can pass the answer back to the static Show
		/// methods after the window closes.
		/// </summary>
		private static bool isConfirmed;
		/// <summary>
		/// While true, each Show method returns at once (false, or nothing) instead of opening a
		/// second dialog.
		/// </summary>
		private static bool isDialogOpen;

		public DialogView()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			AvaloniaXamlLoader.Load(this);
		}

		public DialogView(DialogView.DialogType type)
		{
			this.InitializeComponent(type);
		}

		public DialogView(DialogView.DialogType type, bool isForAllDates, List<string> extensions)
		{
			this.InitializeComponent(type, isForAllDates, extensions);
		}

		public static async System.Threading.Tasks.Task<bool> ShowConfirmationDialog(DialogType type)
		{
			if (isDialogOpen) return false;

			// Reset before showing, so closing with Escape or Cancel returns false rather than an
			// earlier confirmation.
			isConfirmed = false;
			DialogView dialog = new DialogView(type);
			isDialogOpen = true;
			// Needs the classic desktop lifetime for the cast and waits until Close runs; the
			// string result is ignored and the answer is read from isConfirmed.
			await dialog.ShowDialog<string>(((Avalonia.Controls.ApplicationLifetimes.IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime).MainWindow);
			isDialogOpen = false;
			return isConfirmed;
		}

		public static async System.Threading.Tasks.Task<bool> ShowEraseDialog(DialogType type, bool isForAllDates, List<string> extensions)
		{
			if (isDialogOpen) return false;

			isConfirmed = false;
			DialogView dialog = new DialogView(type, isForAllDates, extensions);
			isDialogOpen = true;
			await dialog.ShowDialog<string>(((Avalonia.Controls.ApplicationLifetimes.IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime).MainWindow);
			isDialogOpen = false;
			return isConfirmed;
		}

		/// <summary>
		/// With async void, callers cannot await this or get a result, and it leaves isConfirmed
		/// unchanged.
		/// </summary>
		public static async void ShowUpdateDialog(DialogType type)
		{
			if (isDialogOpen) return;

			DialogView dialog = new DialogView(type);
			isDialogOpen = true;
			await dialog.ShowDialog<string>(((Avalonia.Controls.ApplicationLifetimes.IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime).MainWindow);
			isDialogOpen = false;
		}

		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				Close();
			}
		}

		private void OnCancelClicked(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void OnOkClicked(object sender, RoutedEventArgs e)
		{
			isConfirmed = true;
			Close();
		}

		/// <summary>
		/// Same Escape handling as OnKeyDown, attached to another key handler.
		/// </summary>
		private void PowerControlKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				Close();
			}
		}

		private void CancelPowerControlClicked(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void ContinueClicked(object sender, RoutedEventArgs e)
		{
			isConfirmed = true;
			Close();
		}

		private void OnEnableClicked(object sender, RoutedEventArgs e)
		{
			isConfirmed = true;
			Close();
		}

		public enum DialogType
		{
			ERASE,
			ERASE_ALL,
			UPDATE,
			POWER_CONTROL,
			ENABLE_TF,
			ENABLE_GH,
			FIRMWARE_UPGRADE
		}
	}
}
