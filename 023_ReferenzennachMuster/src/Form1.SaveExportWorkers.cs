/*
 * Relinks file references in Inventor documents, saves renamed documents and exports drawings,
 * using BackgroundWorkers that all append to the shared logText string and write it out through
 * logWriter. RelinkReferences maps each referenced path onto a target under newNameBox using the
 * replacements list. When the worker wired to OnCountCompleted finishes without error or
 * cancellation, it starts exportWorker. OnExportCompleted then totals the pending export files per
 * format, checks the configured template paths with the user and always ends by starting
 * WriteWorker unless the export failed or was cancelled. protocolForm's progress bar moves one
 * step per ReportProgress call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Inventor;
using ITKonfigHelper;
using File = System.IO.File;
using Path = System.IO.Path;

namespace Referenzen_nach_Muster
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns a protocol text for the document's references. replacedCount counts the
		/// descriptors for which at least one candidate target did not throw.
		/// </summary>
		private string RelinkReferences(ApprenticeServerDocument document, string protocol, out int replacedCount)
		{
			string result = "";
			replacedCount = 0;

			ReferencedFileDescriptors descriptors = document.ReferencedFileDescriptors;

			// If the reference count cannot be read, or is zero, the method returns an empty
			// string and replacedCount stays 0.
			try
			{
				if (descriptors.Count > 0)
				{
					result = "Anzahl aller referenzierten Daten: " + descriptors.Count + "\n";
				}
				else
				{
					return result;
				}
			}
			catch
			{
				return result;
			}

			foreach (ReferencedFileDescriptor descriptor in descriptors)
			{
				string fullFileName;

				// A reference whose path cannot be read is skipped without any log entry.
				try
				{
					fullFileName = descriptor.FullFileName;
				}
				catch  // Referenzen-Eintrag fehlerhaft
				{
					continue;
				}

				string relativeName = "";

				// The match is case-sensitive. Example: with oldNameBox "C:\Old\", the path
				// "C:\Old\A\b.ipt" gives "A\b.ipt". A path outside that prefix gives just "b.ipt",
				// so only replacements keyed by a bare file name can match it.
				if (fullFileName.StartsWith(oldNameBox.Text))
				{
					relativeName = fullFileName.Substring(oldNameBox.Text.Length);
				}
				else
				{
					relativeName = Path.GetFileName(fullFileName);
				}

				List<string> newNames = new List<string>();

				string newName = "";

				if (relativeName.Length > 0)
				{
					// Every replacement with an equal alter_name adds a candidate, so duplicates
					// produce several targets that are each passed to ReplaceReference in turn.
					foreach (cErsetzen replacement in replacements)
					{
						if (replacement.alter_name.Equals(relativeName))
						{
							newName = newNameBox.Text + replacement.neuer_name;
							newNames.Add(newName);
						}
					}
				}

				if (newNames.Count != 0)
				{
					result = result + "\tErsetzung möglich: " + descriptor.FullFileName + "\n";

					string fileName = Path.GetFileName(fullFileName);

					int failedCount = 0;

					foreach (string candidate in newNames)
					{
						try
						{
							// A candidate with the same file name as the current reference is
							// neither logged nor replaced.
							if (!fileName.Equals(Path.GetFileName(candidate)))
							{
								result = result + " --> " + candidate + "\n";
								descriptor.ReplaceReference(candidate);
							}
						}
						catch
						{
							failedCount = failedCount + 1;
						}
					}

					// Only when every candidate threw is the entry counted as "all copies already
					// there", and AllCopiesExistCount is incremented. A candidate skipped because its file
					// name already matches throws nothing, so it counts as replaced.
					if (failedCount == newNames.Count)
					{
						AllCopiesExistCount = AllCopiesExistCount + 1;
						result = result + " --> Ersetzung möglich. Es sind aber alle Kopien schon vorhanden.\n";
					}
					else
					{
						replacedCount = replacedCount + 1;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Resets the progress bar to 0. It logs an error or cancellation; otherwise it starts
		/// exportWorker if that worker is idle.
		/// </summary>
		private void OnCountCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			System.Windows.Forms.ProgressBar progressBar = protocolForm.progressBar1;
			int position = 0;

			progressBar.Value = position;

			if (e.Error != null)
			{
				logText = logText + e.Error.Message;
				logWriter.protokollSchreiben(logText);
			}
			else if (e.Cancelled)
			{
				logText = logText + "\n";
				logText = logText + "---";
				logText = logText + "Vorgang vom Benutzer abgebrochen.";
				logText = logText + "\n";
				logText = logText + "---";

				logWriter.protokollSchreiben(logText);
			}
			else if (!exportWorker.IsBusy)
			{
				protocolForm.lbl_AktuelleAktion.Text = "Vorgang abgeschlossen";
				exportWorker.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Does nothing unless part numbers or display names are to be changed. One
		/// ApprenticeServerComponent serves the whole loop and is closed both on cancellation and
		/// at the end.
		/// </summary>
		private void SaveRenamedDocuments(object sender, DoWorkEventArgs e)
		{
			ApprenticeServerComponent apprentice = null;
			ApprenticeServerDocument document = null;
			BackgroundWorker worker = (BackgroundWorker)sender;

			if (PartNumberCheck.Checked || DisplayNameCheck.Checked)
			{
				logText = logText + "\n";
				logText = logText + "---";
				logText = logText + "Speichern der umbenannten Dokumente:";
				logText = logText + "\n";
				logText = logText + "---";
			}
			else
			{
				return;
			}

			apprentice = new ApprenticeServerComponent();

			foreach (cErsetzen replacement in replacements)
			{
				if (worker.CancellationPending)
				{
					apprentice.Close();
					e.Cancel = true;

					return;
				}

				// Progress is reported for every replacement, including those skipped below, so
				// the bar advances once per entry.
				worker.ReportProgress(1);

				// In transform mode, replacements whose target file does not exist yet are
				// skipped.
				if (TransformRadio.Checked)
				{
					if (!File.Exists(newNameBox.Text + replacement.neuer_name))
					{
						continue;
					}
				}

				string report = "";

				// A null document leaves no trace in the log for that replacement.
				document = OpenDocumentForReplace(apprentice, replacement, out report);

				if (document != null)
				{
					report = report + BuildOutputName(ref document);

					try
					{
						FileSaveAs saveAs = apprentice.FileSaveAs;
						// The document is saved under its own path, so the property changes from
						// BuildOutputName are written in place.
						saveAs.AddFileToSave(document, document.FullFileName);
						saveAs.ExecuteSave();
						report = report + "\tGespeichert: " + document.FullFileName + "\n";
					}
					catch
					{
						report = report + "\tFehler beim Speichern: " + newNameBox.Text + replacement.neuer_name + "\n";
					}

					// The "closed" line is appended before Close, so it is logged even if Close
					// throws.
					try
					{
						report = report + "\tGeschlossen: " + document.FullFileName + "\n";
						document.Close();
					}
					catch
					{
					}

					logText = logText + report;
				}
			}

			logWriter.protokollSchreiben(logText);
			apprentice.Close();
		}

		/// <summary>
		/// Builds the log lines for the property changes it makes to the document.
		/// </summary>
		private string BuildOutputName(ref ApprenticeServerDocument document)
		{
			string name = null;
			string result = "";

			if (PartNumberCheck.Checked)
			{
				int position = document.FullFileName.LastIndexOf(@"\");

				// Takes the text after the last backslash minus the final four characters.
				// Example: "C:\P\Teil1.ipt" gives position 4, length 14, so Substring(5, 5) yields
				// "Teil1". This assumes a three-letter extension.
				name = document.FullFileName.Substring(position + 1, document.FullFileName.Length - (position + 5)); //Ermittlung des Dateinamens

				document.PropertySets[3]["Part Number"].Value = name;

				result = result + "\tBauteilnummer: " + name + "\n";
			}

			if (DisplayNameCheck.Checked)
			{
				document.DisplayName = "";

				result = result + "\tAnzeigename zurückgesetzt.\n";
			}

			return result;
		}

		/// <summary>
		/// The bar starts at 0 and its Maximum is set to count minus 1, so both values are shown
		/// plus 1. Example: with 5 entries, Maximum is 4 and Value 0, which shows "1 von 5".
		/// </summary>
		private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			int maximum = protocolForm.progressBar1.Maximum;
			int value = protocolForm.progressBar1.Value;

			protocolForm.lbl_Status.Text = (value + 1).ToString() + " von " + (maximum + 1);

			protocolForm.progressBar1.PerformStep();
		}

		/// <summary>
		/// Error and cancellation only write the log and return. In those cases WriteWorker is not
		/// started.
		/// </summary>
		private void OnExportCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				logText = logText + e.Error.Message;
				logWriter.protokollSchreiben(logText);
				return;
			}
			if (e.Cancelled)
			{
				logText = logText + "\n";
				logText = logText + "---";
				logText = logText + "Export vom Benutzer abgebrochen.";
				logText = logText + "\n";
				logText = logText + "---";

				logWriter.protokollSchreiben(logText);

				return;
			}

			// Totals stay zero when IgnoreExportCheck is set, which skips the whole configuration
			// part below.
			int bmpCount = 0, dwfCount = 0, dwgCount = 0, dxfCount = 0, jpgCount = 0, pdfCount = 0, tiffCount = 0;

			if (!IgnoreExportCheck.Checked)
			{
				foreach (cIDWExportEintrag entry in exportEntries)
				{
					bmpCount += entry.BMPs.Count;
					dwfCount += entry.DWFs.Count;
					dwgCount += entry.DWGs.Count;
					dxfCount += entry.DXFs.Count;
					jpgCount += entry.JPGs.Count;
					pdfCount += entry.PDFs.Count;
					tiffCount += entry.TIFFs.Count;
				}
			}

			// Any answer other than Cancel (here, Retry) continues with the template checks.
			if (bmpCount + dwfCount + dwgCount + dxfCount + jpgCount + pdfCount + tiffCount > 0
				&& MessageBox.Show("Der Export der fehlenden Dateien nach:\n\n" + bmpCount + " * BMP\n" + dwfCount + " * DWF\n" + dwgCount + " * DWG\n" + dxfCount + " * DXF\n" + jpgCount + " * JPG\n" + tiffCount + " * TIFF\n\nist nicht aktiviert. Soll dieser Vorgang durchgeführt werden?", Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification) != DialogResult.Cancel)
			{
				// If no Inventor application is obtained, the checks are skipped and execution
				// falls through to starting WriteWorker.
				InventorApp = GetInventorApp();

				if (InventorApp != null)
				{
					string basePath = KonfigHelper.GetPfad(InventorApp, "Referenzen_nach_Muster");

					DataTable settings = KonfigHelper.LeseTabelle("Referenzen_nach_Muster", basePath);

					string template = @"defaults\DIN_ISO_DEF.xml";

					bool templateExists = false;

					// A missing key or any exception leaves templateExists false, which leads to
					// the confirmation question.
					try
					{
						templateExists = File.Exists(KonfigHelper.GetWert(settings, basePath + template + ".Vorlage"));
					}
					catch
					{
					}

					if (templateExists || MessageBox.Show("Die Vorlage ist aktuell.\nMit *.v2020 wird es aber nichts.", Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification) != DialogResult.Cancel)
					{
						template = @"Bibliothek\parametrische Darstellung\Normteilkatalog\Beilagscheibe_DIN125A_ISODEF_7089.ipt";

						// The checks run in the order DWF, PDF, DWG, DXF, TIFF. Each prompts only
						// when that format has pending files and its configured template path does
						// not exist. Abort stops the remaining checks. Retry and Ignore both
						// continue without re-checking, and exceptions are swallowed.
						bool aborted = false;

						bool dwfTemplateExists = false;

						try
						{
							dwfTemplateExists = File.Exists(KonfigHelper.GetWert(settings, basePath + template + ".DWF"));

							if (dwfCount > 0 && (!dwfTemplateExists && AskAbortRetryIgnore("In folgendem Verzeichnis gibt es nicht die Datei Beilagscheibe_DIN125A_ISODEF_7089.ipt:") == DialogResult.Abort))
							{
								aborted = true;
							}
						}
						catch
						{
						}

						if (!aborted)
						{
							bool pdfTemplateExists = false;

							try
							{
								pdfTemplateExists = File.Exists(KonfigHelper.GetWert(settings, basePath + template + ".PDF"));

								if (pdfCount > 0 && (!pdfTemplateExists && AskAbortRetryIgnore("In folgendem Verzeichnis gibt es nicht die Datei Beilagscheibe_DIN125A_ISODEF_7089.ipt:") == DialogResult.Abort))
								{
									aborted = true;
								}
							}
							catch
							{
							}
						}

						if (!aborted)
						{
							bool dwgTemplateExists = false;

							try
							{
								dwgTemplateExists = File.Exists(KonfigHelper.GetWert(settings, basePath + template + ".DWG"));

								if (dwgCount > 0 && (!dwgTemplateExists && AskAbortRetryIgnore("In folgendem Verzeichnis gibt es nicht die Datei Beilagscheibe_DIN125A_ISODEF_7089.ipt:") == DialogResult.Abort))
								{
									aborted = true;
								}
							}
							catch
							{
							}
						}

						if (!aborted)
						{
							bool dxfTemplateExists = false;

							try
							{
								dxfTemplateExists = File.Exists(KonfigHelper.GetWert(settings, basePath + template + ".DXF"));

								if (dxfCount > 0 && (!dxfTemplateExists && AskAbortRetryIgnore("In folgendem Verzeichnis gibt es nicht die Datei Beilagscheibe_DIN125A_ISODEF_7089.ipt:") == DialogResult.Abort))
								{
									aborted = true;
								}
							}
							catch
							{
							}
						}

						if (!aborted)
						{
							bool tiffTemplateExists = false;

							try
							{
								tiffTemplateExists = File.Exists(KonfigHelper.GetWert(settings, basePath + template + ".TIFF"));

								if (tiffCount > 0 && (!tiffTemplateExists && AskAbortRetryIgnore("In folgendem Verzeichnis gibt es nicht die Datei Beilagscheibe_DIN125A_ISODEF_7089.ipt:") == DialogResult.Abort))
								{
									aborted = true;
								}
							}
							catch
							{
							}
						}

						// Copies three configured values into ArchivePath, BackupPath and TempPath
						// and writes "False" back under the same keys. It then prepares the
						// progress bar with one step per export entry.
						if (!aborted)
						{
							bool reset = false;

							ArchivePath = KonfigHelper.GetWert(settings, basePath + @"Example\JPG");
							KonfigHelper.SetWert("Referenzen_nach_Muster", basePath + @"Example\JPG", reset.ToString());

							BackupPath = KonfigHelper.GetWert(settings, basePath + @"Example\1in.dwg");
							KonfigHelper.SetWert("Referenzen_nach_Muster", basePath + @"Example\1in.dwg", reset.ToString());

							TempPath = KonfigHelper.GetWert(settings, basePath + @"Example\1out.dwg");
							KonfigHelper.SetWert("Referenzen_nach_Muster", basePath + @"Example\1out.dwg", reset.ToString());

							protocolForm.lbl_AktuelleAktion.Text = "Vorgang abgebrochen. Probleme mit dem Dateipfad.";
							protocolForm.progressBar1.Maximum = exportEntries.Count - 1;
							protocolForm.progressBar1.Value = 0;
						}
					}
				}
			}

			// Reached on every path that did not return early above.
			if (!WriteWorker.IsBusy)
			{
				WriteWorker.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Shows an Abort/Retry/Ignore dialog. Callers compare the result only against Abort.
		/// </summary>
		private DialogResult AskAbortRetryIgnore(string message)
		{
			return MessageBox.Show("Vorgang abbrechen, beheben oder ignorieren\\überspringen?\n" + message + "\n" + message + "\n", Text, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
		}

		/// <summary>
		/// Returns without logging when there are no entries, export is ignored or no Inventor
		/// application has been set.
		/// </summary>
		private void ExportDrawings(object sender, DoWorkEventArgs e)
		{
			if (exportEntries.Count <= 0)
			{
				return;
			}

			if (IgnoreExportCheck.Checked)
			{
				return;
			}

			BackgroundWorker worker = (BackgroundWorker)sender;

			if (InventorApp == null)
			{
				return;
			}

			// SilentOperation suppresses Inventor dialogs during the batch. It is switched off
			// again on cancellation and at the end.
			InventorApp.SilentOperation = true;

			logText = logText + "\n";
			logText = logText + "Export der Zeichnungen:";
			logText = logText + "\n";
			logText = logText + "---";
			logText = logText + "\n";

			foreach (cIDWExportEintrag entry in exportEntries)
			{
				// On cancellation the accumulated log is not written here; OnExportCompleted
				// writes it.
				if (worker.CancellationPending)
				{
					InventorApp.SilentOperation = false;
					e.Cancel = true;

					return;
				}

				string report = "";

				// Each entry's report is appended to the log before progress is reported for it.
				BuildExportReport(entry, out report);

				logText = logText + report;

				worker.ReportProgress(1);
			}

			InventorApp.SilentOperation = false;
			logWriter.protokollSchreiben(logText);
		}
	}
}
