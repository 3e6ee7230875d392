/*
 * Exercises the status bar indicators, the description and test-select dialogs, the language
 * filter, the help viewer launch and the file-operation helpers. Where no public route exists, it
 * reaches non-public members by reflection. Field reads a private instance field, and ClickPanel
 * raises a panel click through the bar's own protected handler. WithUICulture runs an action under
 * a chosen UI culture and puts the previous one back afterwards, so text that depends on language
 * or number format doesn't depend on the machine. The help test points MONO_HELP_VIEWER at a small
 * script that records the path it was given.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Xunit;

namespace Agilent.B1500.GuiModels.Tests
{
	public class StatusBarAndDialogTests
	{
		/// <summary>
		/// Looks the field up by name on owner's runtime type, among non-public instance fields,
		/// and casts its value to T; a wrong name makes GetField return null, so the call fails
		/// with a NullReferenceException.
		/// </summary>
		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		// Clicks a panel the way the status bar reports a mouse click: through its protected OnPanelClick.
		private static void ClickPanel(StatusBar bar, object panel)
		{
			// Invoking OnPanelClick raises the bar's PanelClick event with these arguments (left
			// button, one click, at 0,0), so the click counters below only move if the indicator
			// UI reacts to that event; the panel must be a StatusBarPanel or the cast throws.
			MethodInfo onPanelClick = typeof(StatusBar).GetMethod("OnPanelClick", BindingFlags.Instance | BindingFlags.NonPublic);
			onPanelClick.Invoke(bar, new object[] { new StatusBarPanelClickEventArgs((StatusBarPanel)panel, MouseButtons.Left, 1, 0, 0) });
		}

		private static void WithUICulture(string name, Action action)
		{
			// The culture is saved so the finally can restore it even when an assertion inside
			// action throws; otherwise one failing test would leave later tests on this thread
			// under the wrong culture.
			CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
			try { action(); }
			finally { Thread.CurrentThread.CurrentUICulture = saved; }
		}

		[Fact]
		public void StatusBar_AppliedIndicatorShowsOnTextAndIcon_ClicksRaiseEvents_ReadOnlyPanelComesAndGoes()
		{
			using (StatusIndicatorUI ui = new StatusIndicatorUI())
			{
				AutoExportIndicator autoExport = (AutoExportIndicator)ui.AutoExportIndicator;
				// Applied set to true switches the panel to its ON text and tooltip, and makes the
				// shown icon the very StatusOnIcon object, 16 pixels wide.
				ui.AutoExportIndicator.Applied = true;
				Assert.Equal("Auto Export ON", autoExport.Text);
				Assert.Equal("Automatic data export ON", autoExport.ToolTipText);
				Assert.NotNull(autoExport.StatusOnIcon);
				Assert.Same(autoExport.StatusOnIcon, autoExport.Icon);
				Assert.Equal(16, autoExport.Icon.Width);

				StatusBar bar = Field<StatusBar>(ui, "statusBar");
				// The auto-export and thermometer handlers share one counter, so one click on each
				// gives 2.
				int clicks = 0, readOnlyClicks = 0;
				ui.AutoExportClicked += delegate { clicks++; };
				ui.ThermometerClicked += delegate { clicks++; };
				ui.ReadOnlyClicked += delegate { readOnlyClicks++; };
				ClickPanel(bar, ui.AutoExportIndicator);
				ClickPanel(bar, ui.ThermometerIndicator);
				Assert.Equal(2, clicks);
				// The read-only panel raises ReadOnlyClicked only once it is Applied: the first
				// click leaves the count at 0, the click after Applied is set raises it to 1.
				ClickPanel(bar, ui.ReadOnlyIndicator);
				Assert.Equal(0, readOnlyClicks);
				ui.ReadOnlyIndicator.Applied = true;
				ClickPanel(bar, ui.ReadOnlyIndicator);
				Assert.Equal(1, readOnlyClicks);

				// Eight panels with the read-only one present. Removing drops the count to seven,
				// and re-adding puts it back at index 1 rather than at the end.
				Assert.Equal(8, bar.Panels.Count);
				ui.RemoveReadOnlyIndicator();
				Assert.Equal(7, bar.Panels.Count);
				Assert.False(bar.Panels.Contains((StatusBarPanel)ui.ReadOnlyIndicator));
				ui.AddReadOnlyIndicator();
				Assert.Equal(8, bar.Panels.Count);
				Assert.Same(ui.ReadOnlyIndicator, bar.Panels[1]);

				// The workspace name becomes the panel text unchanged.
				ui.WorkspaceIndicator.WorkspaceName = "ws1";
				Assert.Equal("ws1", ((StatusBarPanel)ui.WorkspaceIndicator).Text);
				ui.ShowPanels = true;
				Assert.True(bar.ShowPanels);
			}
		}

		[Fact]
		public void StatusBar_OnOffPanelsSwitchTextTipAndIcon()
		{
			using (StatusIndicatorUI ui = new StatusIndicatorUI())
			{
				var panels = new[] {
					Tuple.Create((StatusBarPanel)ui.MultiDisplayIndicator, "Multi Display", "Allocate Data Display for each test"),
					Tuple.Create((StatusBarPanel)ui.StandbyStatusIndicator, "Standby", "Standby"),
					Tuple.Create((StatusBarPanel)ui.SmuZeroCancelIndicator, "SMU Zero", "SMU I Offset Cancel") };
				// Each of the three indicators builds its ON text and tip by appending " ON" to
				// its base label, e.g. "Standby" becomes "Standby ON".
				ui.MultiDisplayIndicator.Applied = true;
				ui.StandbyStatusIndicator.Applied = true;
				ui.SmuZeroCancelIndicator.Applied = true;
				foreach (var p in panels)
				{
					Assert.Equal(p.Item2 + " ON", p.Item1.Text);
					Assert.Equal(p.Item3 + " ON", p.Item1.ToolTipText);
					Assert.NotNull(p.Item1.Icon);
				}
				// Switching back off shows the OFF text and swaps the icon object to
				// StatusOffIcon.
				ui.MultiDisplayIndicator.Applied = false;
				MultiDisplayIndicator multi = (MultiDisplayIndicator)ui.MultiDisplayIndicator;
				Assert.Equal("Multi Display OFF", multi.Text);
				Assert.Same(multi.StatusOffIcon, multi.Icon);
				Assert.NotSame(multi.StatusOnIcon, multi.Icon);
			}
		}

		[Fact]
		public void Thermometer_ShowsTheTemperatureModeChooses()
		{
			using (StatusIndicatorUI ui = new StatusIndicatorUI())
			{
				IThermometerIndicator thermo = ui.ThermometerIndicator;
				StatusBarPanel panel = (StatusBarPanel)thermo;
				// en-US fixes "." as the decimal separator in the formatted readings.
				WithUICulture("en-US", delegate
				{
					// While not Applied, the text stays "Thermometer OFF" whatever the readings
					// are.
					thermo.T1 = 25.04;
					thermo.T2 = 20;
					Assert.Equal("Thermometer OFF", panel.Text);
					thermo.Applied = true;
					// Readings are shown with one decimal: 25.04 becomes "25.0". Mode 0 shows T1,
					// 1 shows T2 and 2 shows T1-T2: 25.04 - 20 = 5.04, shown as "5.0".
					Assert.Equal("T1: 25.0 \u00B0C", panel.Text);
					Assert.Same(((ThermometerIndicator)thermo).StatusOnIcon, panel.Icon);
					thermo.Mode = 1;
					Assert.Equal("T2: 20.0 \u00B0C", panel.Text);
					thermo.Mode = 2;
					Assert.Equal("T1-T2: 5.0 \u00B0C", panel.Text);
					// A NaN reading makes the difference unshowable, so "---" stands in place of
					// the number.
					thermo.T2 = double.NaN;
					Assert.Equal("T1-T2: ---", panel.Text);
					thermo.Applied = false;
					Assert.Equal("Thermometer OFF", panel.Text);
				});
			}
		}

		[Fact]
		public void DescriptionDialog_ShowsTheCurrentLanguagePartWithWindowsLineEnds_CloseCloses()
		{
			WithUICulture("en-US", delegate
			{
				DescriptionDialog dialog = new DescriptionDialog();
				dialog.Title = "Id-Vg";
				// Under en-US only the [en] section is kept, and its \n line ends come back as
				// \r\n.
				dialog.Description = "[en]\nSweeps Vg.\nMeasures Id.\n[ja]\nVg sweep (ja)";
				Assert.Equal("Sweeps Vg.\r\nMeasures Id.", dialog.Description);
				// Text without section tags is kept whole; a bare \n becomes \r\n, while an
				// existing \r\n is not doubled.
				dialog.Description = "a\nb\r\nc";
				Assert.Equal("a\r\nb\r\nc", dialog.Description);
				Assert.Equal("Id-Vg", dialog.Text);

				// DoEvents lets the form handle its pending messages before the click and again
				// after it, so the close has taken effect by the check.
				dialog.Show();
				Application.DoEvents();
				((Button)dialog.Controls["buttonClose"]).PerformClick();
				Application.DoEvents();
				// Either a disposed or a hidden dialog passes; the Dispose that follows is
				// harmless if Close already disposed it.
				Assert.True(dialog.IsDisposed || !dialog.Visible);
				dialog.Dispose();
			});
		}

		[Fact]
		public void TestSelectForm_ShowsTheFirstLineAndImage_SelectHides()
		{
			using (TestSelectForm form = new TestSelectForm())
			{
				Assert.Single(form.SelectButton.ImageList.Images);
				// Only the first line is kept, with leading spaces trimmed: "  First line\nSecond
				// line" reads back as "First line".
				form.Description = "  First line\nSecond line";
				Assert.Equal("First line", form.Description);

				form.Show();
				Application.DoEvents();
				form.SelectButton.PerformClick();
				Assert.False(form.Visible);
			}
		}

		[Fact]
		public void LanguageFilter_PrefersFullCultureThenLanguage_ElseKeepsTheText()
		{
			// Sections for en, ja and ja-JP. ja-JP matches its full-culture section. en-GB has
			// none of its own and falls back to its language, en. The invariant culture also gets
			// en. fr-FR matches nothing and gets the whole text back.
			const string text = "[en]\r\nHello\r\n[ja]\r\nKonnichiwa\r\n[ja-JP]\r\nKonnichiwa (JP)";
			LanguageFilter filter = new LanguageFilter();
			filter.SetText(text);
			WithUICulture("ja-JP", () => Assert.Equal("Konnichiwa (JP)", filter.GetProperText()));
			WithUICulture("en-GB", () => Assert.Equal("Hello", filter.GetProperText()));
			WithUICulture("", () => Assert.Equal("Hello", filter.GetProperText()));
			WithUICulture("fr-FR", () => Assert.Equal(text, filter.GetProperText()));
			// Bracketed text that is not one of the sections leaves the text whole. The filter
			// keeps \n as is; the conversion to \r\n seen above happens in the dialog.
			filter.SetText("[V] is the voltage\nno tags here");
			WithUICulture("en-US", () => Assert.Equal("[V] is the voltage\nno tags here", filter.GetProperText()));
		}

		[Fact]
		public void Help_ShowMainHelpOpensThePageInTheHelpViewer_MissingPageThrows()
		{
			// A uniquely named temp folder per run holds the fake viewer script and the record it
			// writes.
			string dir = Path.Combine(Path.GetTempPath(), "helpviewer-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string record = Path.Combine(dir, "opened.txt");
			string script = Path.Combine(dir, "viewer.sh");
			// The script writes its first argument to a .tmp file and then renames it, so the
			// polling loop below never reads a half-written record.
			File.WriteAllText(script, "#!/bin/sh\nprintf '%s' \"$1\" > \"" + record + ".tmp\" && mv \"" + record + ".tmp\" \"" + record + "\"\n");
			// chmod makes the script executable; this needs a Unix-like system with chmod on the
			// path.
			System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
			// Saved so the outer finally can restore the caller's setting; SetEnvironmentVariable
			// with a null value removes the variable again.
			string savedViewer = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
			string page = new OnlineHelpProvider().HelpFilePath;
			using (Form parent = new Form())
			{
				try
				{
					Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", script);
					HelpViewer.SetParentForm(parent);
					HelpViewer.ShowMainHelp();
					// The viewer runs as a separate process, so the test polls up to 100 times,
					// 100 ms apart, which is about ten seconds.
					for (int i = 0; i < 100 && !File.Exists(record); i++)
					{
						Thread.Sleep(100);
					}
					// The viewer received the help page's path as its argument, and that page
					// holds an h1 heading.
					Assert.Equal(page, File.ReadAllText(record));
					Assert.Contains("<h1>", File.ReadAllText(page));

					// With the page moved aside, ShowMainHelp throws FileNotFoundException. The
					// inner finally moves the page back even if that assertion fails, so later
					// tests still find it.
					File.Move(page, page + ".away");
					try
					{
						Assert.Throws<FileNotFoundException>(() => HelpViewer.ShowMainHelp());
					}
					finally
					{
						File.Move(page + ".away", page);
					}
				}
				finally
				{
					Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", savedViewer);
					Directory.Delete(dir, true);
				}
			}
		}

		[Fact]
		public void FileOp_TrimsPaths_PreservesTheDialogDirectory()
		{
			CancelEventArgs cancel = new CancelEventArgs();
			// Each path is trimmed and a null entry becomes an empty string; Path returns the
			// first entry.
			FileOp.EventArgs args = new FileOp.EventArgs(new[] { " /data/a.xml ", null }, cancel);
			Assert.Equal("/data/a.xml", args.Path);
			Assert.Equal("", args.Paths[1]);
			// Setting Cancel writes through to the CancelEventArgs given to the constructor, so
			// whoever raised the event sees it. The single-path constructor starts not cancelled.
			args.Cancel = true;
			Assert.True(cancel.Cancel);
			Assert.False(new FileOp.EventArgs("x").Cancel);

			string dir = Path.Combine(Path.GetTempPath(), "fileop");
			using (SaveFileDialog save = new SaveFileDialog())
			using (OpenFileDialog open = new OpenFileDialog())
			{
				// With no file name set, the call returns false. Once FileName contains a folder,
				// it returns true and copies that folder into InitialDirectory.
				Assert.False(FileOp.PreserveCurrentDirectory(save));
				save.FileName = Path.Combine(dir, "out.csv");
				Assert.True(FileOp.PreserveCurrentDirectory(save));
				Assert.Equal(dir, save.InitialDirectory);

				open.FileName = Path.Combine(dir, "in.xml");
				Assert.True(FileOp.PreserveCurrentDirectory(open));
				Assert.Equal(dir, open.InitialDirectory);
				// For the open dialog the file name is cleared as well, leaving only the folder.
				Assert.Equal("", open.FileName);
			}
			Assert.EndsWith("meas_meta-csv.xsl", FileOp.Hints.Xslt.Default.FullPath);
		}
	}
}
