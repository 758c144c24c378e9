/*
 * Handles the main form's settings, language, help, selection and unit menus, along with two timer
 * ticks. Menu handlers do one of three things: open a helper form built around this form, write a
 * value into myDocument.Settings, or pass a mode to myDocument.CncEditor. Settings go to and from
 * XML through SettingFile. Both save items share SaveSettings, and a successful load replaces
 * myDocument.Settings and closes the window. The language items store only a culture name, which
 * the file types handler later turns into the thread culture. SetLicInfo and the status timer lock
 * the same object; the connect timer runs without that lock.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using TD.SandDock;
using De.Selmerex.Editor;
using De.Selmerex.Utility.Parser;

namespace De.Selmerex.CncGraF
{
	public partial class CncGraFApp : System.Windows.Forms.Form, SMC4D.I_Runtime
	{
		/// <summary>
		/// Opened modeless with this form as owner, so the recorder stays above the main window and
		/// closes with it while the main window stays usable.
		/// </summary>
		private void macrosToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Each click builds a new recorder, so repeated clicks can leave several recorder
            // windows open at once.
            Creator.Settings.MacroRecorder aRecorder = new De.Selmerex.CncGraF.Creator.Settings.MacroRecorder();
            aRecorder.Show(this);
		}

		private void keypadToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // The keypad receives the main form through its constructor and is shown without an
            // owner argument; each click opens a further instance.
            Creator.Settings.Keypad aKey = new De.Selmerex.CncGraF.Creator.Settings.Keypad(this);
            aKey.Show();
		}

		private void joystickToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Same pattern as the keypad: a new joystick form per click, given this form in its
            // constructor and shown modeless.
            Creator.Settings.Joystick aJoy = new De.Selmerex.CncGraF.Creator.Settings.Joystick(this);
            aJoy.Show();
		}

		private void englishToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Only the setting changes here; the message is fetched in the newly chosen culture,
			// so the user reads it in the language just picked. The same pattern repeats for each
			// language item below.
			if (!myDocument.Settings.CultureName.Equals("en-GB"))
			{
				// Equals compares ordinally and is case-sensitive. A stored name spelled
				// differently, such as en-gb, therefore counts as a change and is overwritten with
				// en-GB.
				myDocument.Settings.CultureName = "en-GB";
				// GetResourceString gets an explicit CultureInfo built from the name just stored.
				// The 'culture' text therefore comes from the new language, even though the
				// thread's cultures are not touched by this handler.
				MessageBox.Show(this, myDocument.GetResourceString("culture", 
					new System.Globalization.CultureInfo(myDocument.Settings.CultureName)), 
					"NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void deutschToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!myDocument.Settings.CultureName.Equals("de-DE"))
			{
				myDocument.Settings.CultureName = "de-DE";
				MessageBox.Show(this, myDocument.GetResourceString("culture", 
					new System.Globalization.CultureInfo(myDocument.Settings.CultureName)), 
					"NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void polskiToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!myDocument.Settings.CultureName.Equals("pl-PL"))
			{
				myDocument.Settings.CultureName = "pl-PL";
				MessageBox.Show(this, myDocument.GetResourceString("culture", 
					new System.Globalization.CultureInfo(myDocument.Settings.CultureName)), 
					"NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void nederlandsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!myDocument.Settings.CultureName.Equals("nl-NL"))
			{
				myDocument.Settings.CultureName = "nl-NL";
				MessageBox.Show(this, myDocument.GetResourceString("culture", 
					new System.Globalization.CultureInfo(myDocument.Settings.CultureName)), 
					"NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}		
		}

		private void brazilianToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!myDocument.Settings.CultureName.Equals("pt-BR"))
			{
				myDocument.Settings.CultureName = "pt-BR";
				MessageBox.Show(this, myDocument.GetResourceString("culture", 
					new System.Globalization.CultureInfo(myDocument.Settings.CultureName)), 
					"NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}		
		}

		private void spainToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!myDocument.Settings.CultureName.Equals("es-ES"))
			{
				myDocument.Settings.CultureName = "es-ES";
				MessageBox.Show(this, myDocument.GetResourceString("culture", 
					new System.Globalization.CultureInfo(myDocument.Settings.CultureName)), 
					"NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}			
		}

		private void hungarianToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!myDocument.Settings.CultureName.Equals("hu-HU"))
			{
				myDocument.Settings.CultureName = "hu-HU";
				MessageBox.Show(this, myDocument.GetResourceString("culture", 
					new System.Globalization.CultureInfo(myDocument.Settings.CultureName)), 
					"NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void frenchToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!myDocument.Settings.CultureName.Equals("fr-FR"))
			{
				myDocument.Settings.CultureName = "fr-FR";
				MessageBox.Show(this, myDocument.GetResourceString("culture", 
					new System.Globalization.CultureInfo(myDocument.Settings.CultureName)), 
					"NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}		
		}

		private void turkToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!myDocument.Settings.CultureName.Equals("tr-TR"))
			{
				myDocument.Settings.CultureName = "tr-TR";
				MessageBox.Show(this, myDocument.GetResourceString("culture", 
					new System.Globalization.CultureInfo(myDocument.Settings.CultureName)), 
					"NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void unitAndScalingToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// A fresh UnitSettings bound to this form is created on every click, so no state
			// carries over from a previous opening.
			De.Selmerex.CncGraF.Creator.Settings.UnitSettings aSettings = 
				new De.Selmerex.CncGraF.Creator.Settings.UnitSettings(this);
			aSettings.Show(true, true);
		}

		/// <summary>
		/// Applies the options to the running form: it syncs values in, opens Options, then sets
		/// the thread culture, the status strip visibility and the move setup from the settings.
		/// </summary>
		private void fileTypesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Values from the manual move dialog are copied into the settings before Options
            // opens, so the options form starts from current values rather than stale ones.
            UpdateSettingsFromManualMoveDialog();

            // Show returns before the statements below read the settings, unless Options blocks
            // inside it; the culture and status bar updates therefore depend on how that form
            // behaves.
            De.Selmerex.CncGraF.Creator.Settings.Options aSettings = new De.Selmerex.CncGraF.Creator.Settings.Options(this);
            aSettings.Show();

            // DecimalAlwaysPoint forces the invariant culture, so numbers are parsed and formatted
            // with a point regardless of language; otherwise the chosen UI culture decides the
            // decimal separator.
            if (myDocument.Settings.DecimalAlwaysPoint)
            {
                // Under the invariant culture a value such as 1.5 is always written and read as
                // "1.5", whichever language the menus use.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            }
            else
            {
                // CultureName is the value the language items store, so a language picked earlier
                // first affects number handling here. With de-DE, for example, 1.5 is written as
                // "1,5".
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(myDocument.Settings.CultureName);
            }

            // The absolute and relative strips are switched independently, so both, one or neither
            // may be visible.
            statusStripAbs.Visible = myDocument.Settings.Toolbox.ViewAbsCoordinates;
            statusStripRel.Visible = myDocument.Settings.Toolbox.ViewRelCoordinates;

            // Runs last so the move setup sees the culture and visibility just applied.
            InitMove();
		}

		private void ActiveDeactiveFunctionsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // A new ReduceFunction bound to this form is built for every toggle; nothing keeps a
            // reference to it after the handler returns.
            Creator.Settings.ReduceFunction aFunction = new De.Selmerex.CncGraF.Creator.Settings.ReduceFunction(this);
			// Checked is passed negated; the menu item's Checked state at this point decides
			// whether functions are reduced, and the same state is then stored in the settings.
			aFunction.Reduce(!activeDeactiveFunctionsToolStripMenuItem.Checked);

			myDocument.Settings.Functionality.ReduceFunctions = activeDeactiveFunctionsToolStripMenuItem.Checked;

			// A fresh Options instance is used only to push the changed functionality into the
			// menus; it is never shown.
			De.Selmerex.CncGraF.Creator.Settings.Options aSettings = new De.Selmerex.CncGraF.Creator.Settings.Options(this);
			aSettings.UpdateOptions();
			// Called after the options update so the title reflects the new reduced/full state.
			SetProductName();
		}

		/// <summary>
		/// Restores a fixed docking layout. It lists seven windows, each in its own container and
		/// each marked Collapsed="1". By LastFixedDockLocation, four of them sit on the right, two
		/// on the left and one at the bottom.
		/// </summary>
		private void dockingWindowsSetDefaultToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Any exception from SetLayout or from the Poti reset is swallowed, and the user sees
			// no message either way.
			try
			{
    			// The layout XML names every docking window by Guid. A window whose Guid is
    			// missing here is not placed by this layout, so each Guid must match the one the
    			// designer gave that window.
    			sandDockManager.SetLayout(@"<?xml version=""1.0"" encoding=""utf-16""?>
                        <Layout>
                          <Window Guid=""7a449960-651e-413e-b6e1-f5d2e73283fa"" LastFocused=""128491734072812500"" DockedSize=""383"" PopupSize=""0"" FloatingLocation=""556, 527"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Right"" LastFloatingWindowGuid=""073d62b1-3cdc-47a0-9380-32c6ff0786a2"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""3acca77a-6872-4d7f-b1ad-2f183586f8d7"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0|0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""3acca77a-6872-4d7f-b1ad-2f183586f8d7"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
                          <Window Guid=""2a70ab8e-1f17-4d30-8e91-e2205a4d30f0"" LastFocused=""128482333859843750"" DockedSize=""383"" PopupSize=""0"" FloatingLocation=""672, 249"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Right"" LastFloatingWindowGuid=""093d22c6-2e76-410a-810b-77e7cceac847"" DockedWorkingSize=""381, 638"" DockedWindowGroupGuid=""21de7fa1-ae73-45b8-b388-2dfec27a95a1"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0|0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""381, 638"" FloatingWindowGroupGuid=""21de7fa1-ae73-45b8-b388-2dfec27a95a1"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
                          <Window Guid=""9d552113-924e-4719-b16c-f258a8166a12"" LastFocused=""128491968191406250"" DockedSize=""383"" PopupSize=""0"" FloatingLocation=""221, 296"" FloatingSize=""348, 460"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Right"" LastFloatingWindowGuid=""913b1b2d-70c2-4a67-a794-e1773a478c99"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""715bf562-25cd-4a44-af51-6ee353986778"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0|0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""715bf562-25cd-4a44-af51-6ee353986778"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
                          <Window Guid=""1c80caa2-fb88-40be-863b-4155ff176a34"" LastFocused=""128491968145312500"" DockedSize=""103"" PopupSize=""0"" FloatingLocation=""-1, -1"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Left"" LastFloatingWindowGuid=""00000000-0000-0000-0000-000000000000"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""30deb25f-ef33-4b47-bdbe-53520091c48b"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
                          <Window Guid=""19ff3bae-3ad7-4326-9183-7ccbe88f7ae0"" LastFocused=""128491968459531250"" DockedSize=""383"" PopupSize=""0"" FloatingLocation=""647, 490"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Right"" LastFloatingWindowGuid=""84ef8cc4-6ef6-46a4-a02f-a9c8260cf5c6"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""c5a79ad9-bd14-4623-88f9-6b2392e2ad81"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""c5a79ad9-bd14-4623-88f9-6b2392e2ad81"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
                          <Window Guid=""008b5741-e073-4519-87b1-66391f6a18b8"" LastFocused=""128491969403593750"" DockedSize=""83"" PopupSize=""0"" FloatingLocation=""2098, 266"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Bottom"" LastFloatingWindowGuid=""0ff83c66-c1ef-401d-b487-d4f201cd69c9"" DockedWorkingSize=""648, 124"" DockedWindowGroupGuid=""94e8c793-ea5e-42b1-8f67-c24e6f3c3429"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""648, 124"" FloatingWindowGroupGuid=""94e8c793-ea5e-42b1-8f67-c24e6f3c3429"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
                          <Window Guid=""d519dd1a-fb70-437d-ba45-03fa51edf1ba"" LastFocused=""128490147244375000"" DockedSize=""103"" PopupSize=""0"" FloatingLocation=""297, 259"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Left"" LastFloatingWindowGuid=""29edeee7-01c6-48e0-85b9-14544bf85e69"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""2d6208d5-c778-4910-ab71-8e80a1fbe0ce"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0|0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""2d6208d5-c778-4910-ab71-8e80a1fbe0ce"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
                          <Container Dock=""4"" ContentSize=""383"">
                            <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
                              <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""c5a79ad9-bd14-4623-88f9-6b2392e2ad81"" Collapsed=""1"" SelectedControl=""19ff3bae-3ad7-4326-9183-7ccbe88f7ae0"">
                                <Controls>
                                  <Control Guid=""19ff3bae-3ad7-4326-9183-7ccbe88f7ae0"" />
                                </Controls>
                              </ControlLayoutSystem>
                            </SplitLayoutSystem>
                          </Container>
                          <Container Dock=""3"" ContentSize=""103"">
                            <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
                              <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""30deb25f-ef33-4b47-bdbe-53520091c48b"" Collapsed=""1"" SelectedControl=""1c80caa2-fb88-40be-863b-4155ff176a34"">
                                <Controls>
                                  <Control Guid=""1c80caa2-fb88-40be-863b-4155ff176a34"" />
                                </Controls>
                              </ControlLayoutSystem>
                            </SplitLayoutSystem>
                          </Container>
                          <Container Dock=""3"" ContentSize=""103"">
                            <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
                              <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
                                <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""2d6208d5-c778-4910-ab71-8e80a1fbe0ce"" Collapsed=""1"" SelectedControl=""d519dd1a-fb70-437d-ba45-03fa51edf1ba"">
                                  <Controls>
                                    <Control Guid=""d519dd1a-fb70-437d-ba45-03fa51edf1ba"" />
                                  </Controls>
                                </ControlLayoutSystem>
                              </SplitLayoutSystem>
                            </SplitLayoutSystem>
                          </Container>
                          <Container Dock=""4"" ContentSize=""383"">
                            <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
                              <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
                                <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""715bf562-25cd-4a44-af51-6ee353986778"" Collapsed=""1"" SelectedControl=""9d552113-924e-4719-b16c-f258a8166a12"">
                                  <Controls>
                                    <Control Guid=""9d552113-924e-4719-b16c-f258a8166a12"" />
                                  </Controls>
                                </ControlLayoutSystem>
                              </SplitLayoutSystem>
                            </SplitLayoutSystem>
                          </Container>
                          <Container Dock=""4"" ContentSize=""383"">
                            <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
                              <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
                                <ControlLayoutSystem WorkingSize=""381, 638"" Guid=""21de7fa1-ae73-45b8-b388-2dfec27a95a1"" Collapsed=""1"" SelectedControl=""2a70ab8e-1f17-4d30-8e91-e2205a4d30f0"">
                                  <Controls>
                                    <Control Guid=""2a70ab8e-1f17-4d30-8e91-e2205a4d30f0"" />
                                  </Controls>
                                </ControlLayoutSystem>
                              </SplitLayoutSystem>
                            </SplitLayoutSystem>
                          </Container>
                          <Container Dock=""4"" ContentSize=""383"">
                            <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
                              <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
                                <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""3acca77a-6872-4d7f-b1ad-2f183586f8d7"" Collapsed=""1"" SelectedControl=""7a449960-651e-413e-b6e1-f5d2e73283fa"">
                                  <Controls>
                                    <Control Guid=""7a449960-651e-413e-b6e1-f5d2e73283fa"" />
                                  </Controls>
                                </ControlLayoutSystem>
                              </SplitLayoutSystem>
                            </SplitLayoutSystem>
                          </Container>
                          <Container Dock=""2"" ContentSize=""83"">
                            <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""1"">
                              <ControlLayoutSystem WorkingSize=""648, 124"" Guid=""94e8c793-ea5e-42b1-8f67-c24e6f3c3429"" Collapsed=""1"" SelectedControl=""008b5741-e073-4519-87b1-66391f6a18b8"">
                                <Controls>
                                  <Control Guid=""008b5741-e073-4519-87b1-66391f6a18b8"" />
                                </Controls>
                              </ControlLayoutSystem>
                            </SplitLayoutSystem>
                          </Container>
                        </Layout>");

                // Reset only after SetLayout succeeds; if the layout string throws, the catch
                // below swallows it and the Poti location keeps its old value.
                myDocument.Settings.Poti.Location = new Point(0, 0);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Both save items end in SaveSettings, which reports success or failure itself, so this
		/// handler needs no error handling.
		/// </summary>
		private void saveSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Saves next to the working directory under a fixed name, overwriting any existing
			// config.xml there without asking.
			SaveSettings(myDocument.CurrentDirectory  + "\\config.xml");
		}

		private void saveAsSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // The dialog starts with config.xml as its suggested name, and the filter offers only
            // .xml files.
            SaveFileDialog aSafeDlg = new System.Windows.Forms.SaveFileDialog();
			aSafeDlg.FileName = "config.xml";
			aSafeDlg.Filter = "NC-EAS(Y) (*.xml)|*.xml";
			// CheckPathExists makes the dialog refuse a folder that does not exist. AddExtension
			// lets it append an extension when the user types a name without one.
			aSafeDlg.CheckPathExists = true;
			aSafeDlg.AddExtension = true;

			System.Windows.Forms.DialogResult aResult = aSafeDlg.ShowDialog(this);

			// Cancel or closing the dialog saves nothing and shows no message.
			if (aResult == DialogResult.OK) 
			{
				SaveSettings(aSafeDlg.FileName);
			}
		}

		/// <summary>
		/// Both outcomes are reported to the user; no exception leaves this method.
		/// </summary>
		private void SaveSettings(string aFile)
		{
			try
			{
                // A new SettingFile is made per save. The success message is reached only when
                // Save returns without throwing.
                Creator.File.SettingFile aSettingFile = new Creator.File.SettingFile();
				aSettingFile.Save(aFile, myDocument.Settings);
				ShowOK("cncGraF_126", 126, MessageBoxIcon.Asterisk);
			}
			catch (System.Exception aException)
			{
				// The error message carries the exception text, so the user sees why writing the
				// file failed.
				ShowOK("cncGraF_10", 10, aException.Message, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The yes/no helper returns true only for the answer that goes ahead; any other answer
		/// leaves the application untouched.
		/// </summary>
		private void hardwareConfigToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Starting the hardware configuration tool closes this window, so the user is asked
			// first; Button2 makes the safe answer the default.
			if (ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_167", 167, "NC-EAS(Y)", MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
			{
				try
				{
					// If the tool cannot be started the exception is swallowed and the main window
					// stays open, because Close is only reached after Start returns.
					System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "hc.exe"));
					this.Close();
				}
				catch {}

			}
		}

		/// <summary>
		/// Loading asks for exactly one existing file. On success the whole settings object is
		/// swapped, the user is told, and the main window closes.
		/// </summary>
		private void loadSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog aLoadDlg = new System.Windows.Forms.OpenFileDialog();
			// Multiselect off and CheckFileExists on mean the dialog only returns OK for a single
			// file that is present.
			aLoadDlg.Multiselect = false;
			aLoadDlg.FileName = "config.xml";
			aLoadDlg.Filter = "NC-EAS(Y) (*.xml)|*.xml";
			aLoadDlg.CheckFileExists = true;

			System.Windows.Forms.DialogResult aResult = aLoadDlg.ShowDialog(this);
			if (aResult == DialogResult.OK) 
			{
                Creator.File.SettingFile aSettingFile = new Creator.File.SettingFile();

				try
				{
					// The loaded settings replace the current ones in full, then the window
					// closes; a failed load leaves the old settings in place because the
					// assignment never happens.
					myDocument.Settings = aSettingFile.Load(aLoadDlg.FileName);
					ShowOK("cncGraF_127", 127, MessageBoxIcon.Asterisk);
					this.Close();
				}
				catch (System.Exception aException)
				{
					// On failure the window stays open and the exception text is shown, so the
					// user can pick another file.
					ShowOK("cncGraF_9", 9, aException.Message, MessageBoxIcon.Error);
				}
			}		
		}


		private void contentsHelpToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Help opens the About.htm page with this form as parent.
            myDocument.ShowHelp("About.htm", this);
		}

		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // A new about form is built per click and shown modeless, without an owner argument.
            Creator.Help.Above aAbout = new De.Selmerex.CncGraF.Creator.Help.Above(this);

            aAbout.Show();
		}

		private void regPhotoVecToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // This form is passed to PhotoVecLic, and Create is called instead of Show.
            Creator.Help.PhotoVecLic aPVecLic = new De.Selmerex.CncGraF.Creator.Help.PhotoVecLic(this);

            aPVecLic.Create();
		}

		/// <summary>
		/// Every select item hands one SelectorMode to the same SelectorRectPreparer. Select none
		/// is the exception and calls DisableSelector instead of passing a mode.
		/// </summary>
		private void selectVectorsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			myDocument.CncEditor.Edit.SelectorRectPreparer.SetOn(Editor.Selector.SelectorMode.Vectors);
		}

		private void selectNoneToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			myDocument.CncEditor.Edit.SelectorRectPreparer.DisableSelector();
		}

		private void selectPolylinesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			myDocument.CncEditor.Edit.SelectorRectPreparer.SetOn(Editor.Selector.SelectorMode.Polygons);
		}

		private void selectRadiusPolylinesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			myDocument.CncEditor.Edit.SelectorRectPreparer.SetOn(Editor.Selector.SelectorMode.RadiusPolygon);
		}

		private void selectAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			myDocument.CncEditor.Edit.SelectorRectPreparer.SetOn(Editor.Selector.SelectorMode.All);
		}

		private void selectDrillsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			myDocument.CncEditor.Edit.SelectorRectPreparer.SetOn(Editor.Selector.SelectorMode.Drills);
		}		

		/// <summary>
		/// The two unit items act as a radio pair: one is unchecked and the other checked, so
		/// exactly one stays checked. The view and the status label are switched together.
		/// </summary>
		private void millimeterToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			incToolStripMenuItem.Checked = false;
			millimeterToolStripMenuItem.Checked = true;
            myDocument.CncEditor.View.SetMM(true);

            // The label text is looked up from resources on each switch, so it follows whatever
            // resource culture is active at that moment.
            toolStripStatusLabelMM.Text = myDocument.GetResourceString("cncGraF_30");
		}

		private void incToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			millimeterToolStripMenuItem.Checked = false;
			incToolStripMenuItem.Checked = true;
            myDocument.CncEditor.View.SetMM(false);

            // Resource key cncGraF_31 is the counterpart of cncGraF_30 used by the millimeter
            // item.
            toolStripStatusLabelMM.Text = myDocument.GetResourceString("cncGraF_31");
		}

		/// <summary>
		/// Same radio pair pattern for absolute and relative coordinate display.
		/// </summary>
		private void absolutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			relativToolStripMenuItem.Checked = false;
			absolutToolStripMenuItem.Checked = true;
            myDocument.CncEditor.View.SetAbsolut(true);

            toolStripStatusLabelABS.Text = myDocument.GetResourceString("cncGraF_32");
		}

		private void relativToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The check order differs from the absolute handler, but the end state is the same:
			// only the relative item is checked.
			relativToolStripMenuItem.Checked = true;
			absolutToolStripMenuItem.Checked = false;
            myDocument.CncEditor.View.SetAbsolut(false);

            toolStripStatusLabelABS.Text = myDocument.GetResourceString("cncGraF_33");
		}

		public string[] FreeSNList
		{
			get
			{
				// The stored array itself is returned, not a copy, so a caller that changes its
				// elements changes the form's list.
				return myFreeSNList;
			}
		}

		/// <summary>
		/// Locks on the form because the status timer takes the same lock; a timer tick and a
		/// licence refresh therefore never overlap.
		/// </summary>
		private void SetLicInfo()
		{
			lock(this)
			{
				// Any exception from the licence object or the resources is swallowed. The label
				// then keeps whatever text, colours and visibility it had reached before the
				// failure.
				try
				{
					if (myDocument.Connector.Lic.IsLicensed())
					{
						// LicDays of -1 hides the label; any other count is shown, and fewer than
						// 10 days is highlighted red on yellow. For example 9 days is highlighted
						// and 10 is shown in black.
						if (myDocument.Connector.Lic.LicDays != -1)
						{
							// The day count is inserted into the resource text cncGraF_155 through
							// StringInsert.Get. For example, 25 days gives that text with 25 in
							// place.
							toolStripMenuItemLiz.Text = StringInsert.Get(myDocument.GetResourceString("cncGraF_155"), myDocument.Connector.Lic.LicDays.ToString());
							if (myDocument.Connector.Lic.LicDays < 10)
							{
								toolStripMenuItemLiz.ForeColor = Color.Red;
								toolStripMenuItemLiz.BackColor = Color.Yellow;
							}
							else
							{
								toolStripMenuItemLiz.ForeColor = Color.Black;
								toolStripMenuItemLiz.BackColor = Color.Transparent;
							}
							toolStripMenuItemLiz.Visible = true;
						}
						else
						{
							toolStripMenuItemLiz.Visible = false;
						}
					}
					else
					{
						// Without a licence the label is always shown, in the same red-on-yellow
						// highlight used for near expiry.
						toolStripMenuItemLiz.Text = myDocument.GetResourceString("cncGraF_156");
						toolStripMenuItemLiz.ForeColor = Color.Red;
						toolStripMenuItemLiz.BackColor = Color.Yellow;
						toolStripMenuItemLiz.Visible = true;
					}
				}
				catch {}
			}
		}

		private void toolStripMenuItemLiz_Click(object sender, System.EventArgs e)
		{
			// After a successful Load the label is refreshed first, so it already shows the new
			// state when the confirmation appears.
			if (myDocument.Connector.Lic.Load())
			{
				SetLicInfo();
				ShowOK("cncGraF_157", 157, MessageBoxIcon.Asterisk);
			}
			else
			{
				// Only error ids 1 to 3 produce a message; any other id fails without feedback.
				switch (myDocument.Connector.Lic.ErrorID)
				{
					// Each known ErrorID maps to its own resource message, all shown with the
					// error icon.
					case 1:	
						ShowOK("cncGraF_158", 158, MessageBoxIcon.Error);
						break;
					case 2:
						ShowOK("cncGraF_159", 159, MessageBoxIcon.Error);
						break;
					case 3:
						ShowOK("cncGraF_160", 160, MessageBoxIcon.Error);
						break;
				}
			}
		}

		#region timerStatus_Tick
		private void timerStatus_Tick(object sender, System.EventArgs e)
		{
			// Same lock as SetLicInfo, so runtime checks and coordinate updates never interleave
			// with a licence label refresh.
			lock(this)
			{
				// Check runs before the coordinates are refreshed, so the displayed coordinates
				// follow the latest runtime state.
				myDocument.RunTime.Check();
				myDocument.CoordinateAdmin.UpdateCoordinates();
			}
		}
		#endregion timerStatus_Tick

		/// <summary>
		/// Unlike the status tick, this one calls CheckConnect without taking the form lock.
		/// </summary>
		private void timerConnect_Tick(object sender, System.EventArgs e)
		{
			CheckConnect();
		}
	
		public System.Resources.ResourceManager GlobResources
		{
			get
			{
				// Returns the form's stored resource manager, so callers share the same instance
				// the form uses.
				return myGlobResources;
			}
		}
	}
}
