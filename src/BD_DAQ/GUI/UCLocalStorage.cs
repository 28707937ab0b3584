/*
 * Lists the recordings kept as files in local storage, loads the checked one into dm01 for
 * display, deletes it, or writes synthetic recordings. A re-read clears the tree's binding, then
 * the enumeration worker reads each file's header into savedEntries, and on completion the list is
 * bound again. Show starts the download worker, which reads the chosen file's header and values
 * into dm01, spreads values that share a timestamp, and on completion marks the entry as loaded or
 * not. Communication events from dm01 enable or disable the controls and re-read the list once a
 * device download ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Beldazo.Datalogger;
using Beldazo.Helpers;
using Beldazo.PressureDevices;
using BD_DAQ.Properties;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NLog;

namespace BD_DAQ.GUI
{
	public partial class UCLocalStorage : UserControl
	{
		/// <summary>
		/// Set only by the constructor that takes a communication device.
		/// </summary>
		private ICommunicationDevice device;
		private ClassDm01 dm01;
		private Logger clLog = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Bound to the tree; node Ids are used as indexes into this list, so it must keep the
		/// order it was bound with.
		/// </summary>
		private List<DataloggerTableEntry> savedEntries = new List<DataloggerTableEntry>();
		/// <summary>
		/// The previous communication state, used to notice when a device download has just ended.
		/// </summary>
		private CommunicationType lastChange;
		/// <summary>
		/// Receives the header of the file being loaded by the download worker; a new instance is
		/// made for each load.
		/// </summary>
		private DataloggerTableEntry tmpEntry;

		public UCLocalStorage()
		{
			this.InitializeComponent();
			// The device manager is only queried at run time, so the designer can create the
			// control.
			if (!this.DesignMode)
			{
				this.dm01 = (ClassDeviceManager.Default.GetService(typeof(ClassDl01)) as ClassDl01);
				this.dm01.OnCommunication += this.SetControlsOnCommunication;
			}
			this.textBoxLocalStoragePath.Text = Settings.Default.LocalStoragePath;
		}

		/// <summary>
		/// Browse, tree, delete and show are enabled only while the state is CommunicationStoped,
		/// and Stop loading only while it is not; calls from another thread are run on the UI
		/// thread.
		/// </summary>
		private void SetControlsOnCommunication(object sender, CommunicationEventArgs e)
		{
			if (base.InvokeRequired)
			{
				base.Invoke(new MethodInvoker(delegate()
				{
					this.buttonBrowseLocalStorage.Enabled = (e.CommType == CommunicationType.CommunicationStoped);
					this.treeListLocalStorage.Enabled = (e.CommType == CommunicationType.CommunicationStoped);
					this.buttonDeleteFrom.Enabled = (e.CommType == CommunicationType.CommunicationStoped);
					this.buttonShowCurve.Enabled = (e.CommType == CommunicationType.CommunicationStoped);
					this.buttonStopLoading.Enabled = (e.CommType != CommunicationType.CommunicationStoped);
					// Any state change that follows EntryDownloadingDevice re-reads the folder, so
					// files written by that download appear in the list.
					if (this.lastChange == CommunicationType.EntryDownloadingDevice)
					{
						this.LoadLocalStorageFiles(false);
					}
					this.lastChange = e.CommType;
				}));
			}
			else
			{
				try
				{
					this.buttonBrowseLocalStorage.Enabled = (e.CommType == CommunicationType.CommunicationStoped);
					this.treeListLocalStorage.Enabled = (e.CommType == CommunicationType.CommunicationStoped);
					this.buttonDeleteFrom.Enabled = (e.CommType == CommunicationType.CommunicationStoped);
					this.buttonShowCurve.Enabled = (e.CommType == CommunicationType.CommunicationStoped);
					this.buttonStopLoading.Enabled = (e.CommType != CommunicationType.CommunicationStoped);
					if (this.lastChange == CommunicationType.EntryDownloadingDevice)
					{
						this.LoadLocalStorageFiles(false);
					}
					this.lastChange = e.CommType;
				}
				catch (Exception exception)
				{
					this.clLog.Debug(exception.ToString());
				}
			}
		}


		/// <summary>
		/// Runs the parameterless constructor first, so the device manager hookup and the path text
		/// are already set.
		/// </summary>
		public UCLocalStorage(ICommunicationDevice spezCommDevice)
			: this()
		{
			this.device = spezCommDevice;
		}

		public void ShowMainView()
		{
			this.textBoxLocalStoragePath.Text = Settings.Default.LocalStoragePath;
			this.LoadLocalStorageFiles(true);
		}

		/// <summary>
		/// Callers must not start a re-read while one is still running, because RunWorkerAsync
		/// throws when the worker is busy.
		/// </summary>
		public void LoadLocalStorageFiles(bool spezFirst)
		{
			// With spezFirst true the folder is read only while the list is empty, so later calls
			// to ShowMainView reuse the list; false always reads it again.
			if (spezFirst)
			{
				if (this.savedEntries.Count == 0)
				{
					// The worker clears and refills savedEntries, so the binding is dropped first
					// and set again when the worker completes.
					this.bindingSourceEntries.DataSource = null;
					this.backgroundWorkerEnumerateFiles.RunWorkerAsync();
				}
			}
			else
			{
				this.bindingSourceEntries.DataSource = null;
				this.backgroundWorkerEnumerateFiles.RunWorkerAsync();
			}
		}

		/// <summary>
		/// The setting and the text box change, and the list is re-read from the new folder.
		/// </summary>
		private void ButtonBrowseLocalStorageClick(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.SelectedPath = Settings.Default.LocalStoragePath;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				Settings.Default.LocalStoragePath = folderBrowserDialog.SelectedPath;
				Settings.Default.Save();
				this.textBoxLocalStoragePath.Text = Settings.Default.LocalStoragePath;
				this.LoadLocalStorageFiles(false);
			}
		}

		private void TreeListLocalStorageGetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
			string fieldName = e.Column.FieldName;
			if (fieldName != null)
			{
				// Replaces a raw DataloggerValue with the text of its timestamp for columns bound
				// to these two fields.
				if (fieldName == "EndValue" || fieldName == "StartValue")
				{
					if (e.Value.GetType() == typeof(DataloggerValue))
					{
						e.Value = string.Format("{0}", ((DataloggerValue)e.Value).TimeStamp);
					}
				}
			}
		}

		/// <summary>
		/// Clears every top-level check before the new one is applied, so at most one entry is
		/// checked: checking B while A is checked leaves only B checked.
		/// </summary>
		private void TreeListLocalStorageBeforeCheckNode(object sender, CheckNodeEventArgs e)
		{
			TreeList treeList = (TreeList)sender;
			foreach (TreeListNode treeListNode in treeList.Nodes)
			{
				treeListNode.Checked = false;
			}
			treeList.Invalidate();
		}

		private void TableLayoutPanelPaint(object sender, PaintEventArgs e)
		{
		}

		private void ButtonShowCurveClick(object sender, EventArgs e)
		{
			List<int> lstIndex = new List<int>();
			foreach (TreeListNode treeListNode in this.treeListLocalStorage.Nodes)
			{
				if (treeListNode.Checked)
				{
					lstIndex.Add(treeListNode.Id);
				}
			}
			if (lstIndex.Count != 0)
			{
				this.progressBarShowCurves.Minimum = 0;
				// The bar's maximum is the entry's value count, because progress reports carry the
				// number of values read rather than a percentage.
				this.progressBarShowCurves.Maximum = (int)this.savedEntries[lstIndex[0]].Count;
				if (this.dm01.LoadedData.Data.Count > 0)
				{
					// Values from a previous load are removed so the new recording is not appended
					// to them.
					this.dm01.LoadedData.Data.Clear();
				}
				this.tmpEntry = new DataloggerLeakageTableEntry();
				this.backgroundWorkerDownload.RunWorkerAsync(lstIndex[0]);
			}
		}

		private void BackgroundWorkerDownloadDoWork(object sender, DoWorkEventArgs e)
		{
			int entryIndex = (int)e.Argument;
			DataloggerValue dataloggerValue = new DataloggerValue();
			IProtocol protocol = new ClassBinaryProtocol();
			uint serial = 0U;
			// Runs outside the try, so an unreadable header ends the worker with an error instead
			// of a cancel.
			protocol.ReadEntryContentFromFile(this.savedEntries[entryIndex].TargetFileName, ref serial, ref this.tmpEntry);
			this.dm01.LoadedEntry = this.tmpEntry;
			try
			{
				// Length of the current run of values whose timestamp equals that of the value
				// before them.
				int sameStampCount = 0;
				while (protocol.ReadNextDataloggerValue(ref dataloggerValue))
				{
					// Pauses briefly every 20 values, which slows the loop so UI-thread work such
					// as progress updates gets time.
					if (this.dm01.LoadedData.Data.Count % 20 == 0)
					{
						Thread.Sleep(2);
					}
					this.dm01.AddLoadedValue(dataloggerValue);
					if (this.dm01.LoadedData.Data.Count > 1)
					{
						int prevIndex = this.dm01.LoadedData.Data.Count - 2;
						// Compares the previously added value with the new one; equal stamps only
						// extend the run, and the first different stamp spreads the run.
						if (this.dm01.LoadedData.Data[prevIndex].TimeStamp.Subtract(dataloggerValue.TimeStamp).TotalSeconds.CompareTo(0.0) == 0)
						{
							sameStampCount++;
						}
						else
						{
							// Trace for stamps t, t, t, t2: when t2 arrives the run is 2, the
							// third value becomes t+980 ms and the second t+960 ms, while the
							// first stays t. A run still open at the end of the file is left
							// unspread.
							double offsetMs = 980.0;
							while (sameStampCount > 0)
							{
								DateTime dateTime = this.dm01.LoadedData.Data[prevIndex].TimeStamp;
								dateTime = dateTime.AddMilliseconds(offsetMs);
								this.dm01.LoadedData.Data[prevIndex].SetTimeStamp(dateTime.ToOADate());
								// This break only leaves the spreading loop; the check after it
								// then stops reading.
								if (this.backgroundWorkerDownload.CancellationPending)
								{
									e.Cancel = true;
									this.clLog.Debug("Canceled after {0} values loaded", this.dm01.LoadedData.Data.Count);
									protocol.CloseFile();
									break;
								}
								offsetMs -= 20.0;
								prevIndex--;
								sameStampCount--;
							}
						}
					}
					if (this.backgroundWorkerDownload.CancellationPending)
					{
						e.Cancel = true;
						protocol.CloseFile();
						break;
					}
					// A new object is used for each read, so the value just passed to
					// AddLoadedValue is not overwritten if dm01 keeps that reference.
					dataloggerValue = new DataloggerValue();
					this.backgroundWorkerDownload.ReportProgress(this.dm01.LoadedData.Data.Count);
				}
				protocol.CloseFile();
			}
			catch (Exception exception)
			{
				this.clLog.Debug(exception.ToString());
				// A read error ends the load as a cancel does: the user is asked whether to show
				// the values read so far.
				e.Cancel = true;
			}
		}

		private void BackgroundWorkerDownloadProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.progressBarShowCurves.Value = e.ProgressPercentage;
		}

		private void BackgroundWorkerDownloadRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A recording whose header cannot be read was never taken over as the loaded entry, so
			// only the error is shown.
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message);
				return;
			}
			// The question is shown only for a cancelled load; answering No leaves the entry
			// unloaded, while Yes or a normal finish marks it as loaded.
			if (e.Cancelled && MessageBox.Show(string.Format(ErrorMessageGenerator.Instance.ConfirmationLoadingAbortedMsg, this.dm01.LoadedData.Data.Count), ErrorMessageGenerator.Instance.ConfirmationLoadingAbortedCpt, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				this.progressBarShowCurves.Value = 0;
				this.dm01.LoadedEntry.Loaded = false;
			}
			else
			{
				this.progressBarShowCurves.Value = 0;
				this.dm01.LoadedEntry.Loaded = true;
			}
		}

		private void BackgroundWorkerEnumerateFilesDoWork(object sender, DoWorkEventArgs e)
		{
			// Safe to clear here only because LoadLocalStorageFiles has already removed this list
			// from the binding.
			this.savedEntries.Clear();
			string[] allFilesFromLocalStorage = OperationSystemInfo.Instance.GetAllFilesFromLocalStorage();
			// The progress range is set on the UI thread, since the worker thread may not touch
			// controls.
			if (base.InvokeRequired)
			{
				base.Invoke(new MethodInvoker(delegate()
				{
					this.progressBarShowCurves.Minimum = 0;
					this.progressBarShowCurves.Maximum = allFilesFromLocalStorage.Length;
				}));
			}
			this.clLog.Trace("{0} files found in local storage", allFilesFromLocalStorage.Length);
			foreach (string filePath in allFilesFromLocalStorage)
			{
				IProtocol protocol = new ClassBinaryProtocol();
				uint serial = 0U;
				try
				{
					DataloggerLeakageTableEntry dataloggerLeakageTableEntry = new DataloggerLeakageTableEntry();
					this.clLog.Trace("Try to read entry data from [{0}]", filePath);
					protocol.ReadEntryContentFromFile(filePath, ref serial, ref dataloggerLeakageTableEntry);
					this.savedEntries.Add(dataloggerLeakageTableEntry);
					// Reports the number of headers read so far, matching the maximum of one step
					// per file.
					this.backgroundWorkerEnumerateFiles.ReportProgress(this.savedEntries.Count);
					protocol.CloseFile();
				}
				catch (Exception ex)
				{
					// A file that cannot be read is reported and left out of the list, and
					// enumeration goes on with the next file.
					MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
				}
			}
		}

		private void BackgroundWorkerEnumerateFilesProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.progressBarShowCurves.Value = e.ProgressPercentage;
		}

		private void BackgroundWorkerEnumerateFilesRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.bindingSourceEntries.DataSource = this.savedEntries;
			// Only the first three columns, start, end and count in the designer's order, are
			// fitted to their content.
			for (int i = 0; i < 3; i++)
			{
				this.treeListLocalStorage.Columns[i].BestFit();
			}
			this.progressBarShowCurves.Value = 0;
			// Scrolls so that the last entry in the list is visible.
			this.treeListLocalStorage.TopVisibleNodeIndex = this.treeListLocalStorage.Nodes.Count - 1;
		}

		/// <summary>
		/// Only the download can be stopped; the enumeration worker does not support cancellation.
		/// </summary>
		private void ButtonStopLoadingClick(object sender, EventArgs e)
		{
			if (this.backgroundWorkerDownload.IsBusy)
			{
				this.backgroundWorkerDownload.CancelAsync();
			}
		}

		/// <summary>
		/// Deletes the file of the first checked entry after a confirmation whose default button is
		/// No.
		/// </summary>
		private void ButtonDeleteFromClick(object sender, EventArgs e)
		{
			List<int> lstIndex = new List<int>();
			foreach (TreeListNode treeListNode in this.treeListLocalStorage.Nodes)
			{
				if (treeListNode.Checked)
				{
					lstIndex.Add(treeListNode.Id);
				}
			}
			if (lstIndex.Count > 0)
			{
				int entryIndex = lstIndex[0];
				string targetFileName = this.savedEntries[lstIndex[0]].TargetFileName;
				if (!string.IsNullOrEmpty(targetFileName))
				{
					string caption = string.Format(ErrorMessageGenerator.Instance.ConfirmDeleteLoggerEntryFromLocalCpt, this.savedEntries[entryIndex].SerialNumberModul);
					// The message shows the entry's value count and its start and end timestamps,
					// and the caption shows the module serial number.
					if (MessageBox.Show(string.Format(ErrorMessageGenerator.Instance.ConfirmDeleteLoggerEntryFromLocalMsg, this.savedEntries[entryIndex].Count, this.savedEntries[entryIndex].StartValue.TimeStamp, this.savedEntries[entryIndex].EndValue.TimeStamp), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						try
						{
							File.Delete(targetFileName);
						}
						catch
						{
						}
					}
				}
				// The folder is re-read whether or not a file was deleted, even after No or a
				// failed delete.
				this.LoadLocalStorageFiles(false);
			}
		}

		/// <summary>
		/// Writes five synthetic recordings; the arrays are parallel, and index i of each describes
		/// recording i.
		/// </summary>
		private void ButtonGenerateTestsClick(object sender, EventArgs e)
		{
			Random random = new Random();
			uint[] dm01Serials = new uint[]
			{
				100145285U,
				100748596U,
				100235689U,
				100142536U,
				100485967U
			};
			DateTime baseDate = new DateTime(2012, 11, 2, 14, 32, 45);
			double[] intervalsMs = new double[]
			{
				20.0,
				1000.0,
				60000.0,
				30000.0,
				3600000.0
			};
			string[] pressureUnits = new string[]
			{
				"mbar",
				"bar",
				"hPa",
				"mbar",
				"bar"
			};
			string[] pressureKinds = new string[]
			{
				"relativ / gauge",
				"absolut / absolute",
				"absolut / absolute",
				"relativ / gauge",
				"relativ / gauge"
			};
			double[] basePressures = new double[]
			{
				100.0,
				0.965,
				962.3,
				1000.0,
				1.0
			};
			double[] pressureSteps = new double[]
			{
				0.1,
				0.01,
				0.1,
				1.0,
				0.01
			};
			float[] lowerRanges = new float[]
			{
				0f,
				800f,
				800f,
				0f,
				0f
			};
			float[] upperRanges = new float[]
			{
				100f,
				1200f,
				1200f,
				1000f,
				1000f
			};
			float[] startPressures = new float[5];
			float[] lowerLimitsPercent = new float[]
			{
				5f,
				10f,
				2f,
				25f,
				80f
			};
			float[] upperLimitsPercent = new float[]
			{
				25f,
				90f,
				12f,
				75f,
				20f
			};
			float[] minimumPressures = new float[]
			{
				-0.0023f,
				0.0012f,
				0.0035f,
				-0.0018f,
				-0.0027f
			};
			float[] maximumPressures = new float[]
			{
				0.0042f,
				0.0023f,
				0.0079f,
				-0.0002f,
				-0.0007f
			};
			string[] leakageTags = new string[]
			{
				"tag1",
				"tag 2",
				"tagtag3",
				"tagta4",
				"tag 6ta"
			};
			bool[] leakageResults = new bool[]
			{
				false,
				true,
				true,
				false,
				false
			};
			for (int i = 0; i < intervalsMs.Length; i++)
			{
				DataloggerLeakageTableEntry dataloggerLeakageTableEntry = new DataloggerLeakageTableEntry();
				// A unit text missing from HartUnit.Units gives IndexOf -1, and the byte cast does
				// not reject it.
				dataloggerLeakageTableEntry.HartPressureKindModule = (byte)Array.IndexOf(HartUnit.Units, pressureKinds[i]);
				dataloggerLeakageTableEntry.HartPressureUnitDm01 = (byte)Array.IndexOf(HartUnit.Units, pressureUnits[i]);
				dataloggerLeakageTableEntry.HartPressureUnitModule = (byte)Array.IndexOf(HartUnit.Units, "mbar");
				dataloggerLeakageTableEntry.HartTemperatureUnitDm01 = (byte)Array.IndexOf(HartUnit.Units, "°C");
				dataloggerLeakageTableEntry.StartAddress = 0U;
				// The end address is a random whole number of entry lengths, from 200000 up to but
				// not including 500000.
				dataloggerLeakageTableEntry.EndAddress = (uint)(DataloggerValue.DATALOGGER_LENGTH_ENTRY * random.Next(200000, 500000));
				IProtocol protocol = new ClassBinaryProtocol();
				// Fields are filled and data written only when a file path could be set up for
				// this entry.
				if (protocol.InitFilePath(dataloggerLeakageTableEntry))
				{
					dataloggerLeakageTableEntry.SerialNumberModul = (uint)random.Next(100415263, 100748596);
					dataloggerLeakageTableEntry.LowerPressureRangeModule = lowerRanges[i];
					dataloggerLeakageTableEntry.UpperPressureRangeModule = upperRanges[i];
					dataloggerLeakageTableEntry.LeakageStartPressure = startPressures[i];
					dataloggerLeakageTableEntry.LeakageLowerLimitInPercent = lowerLimitsPercent[i];
					dataloggerLeakageTableEntry.LeakageUpperLimitInPercent = upperLimitsPercent[i];
					dataloggerLeakageTableEntry.MinimumPressure = minimumPressures[i];
					dataloggerLeakageTableEntry.MaximumPressure = maximumPressures[i];
					dataloggerLeakageTableEntry.LeakageTag = leakageTags[i];
					dataloggerLeakageTableEntry.LeakageResult = leakageResults[i];
					// The start date falls between 200 days before and 199 days after the fixed
					// base date.
					DateTime dateTime = baseDate.AddDays(random.Next(-200, 200));
					dataloggerLeakageTableEntry.StartValue.SetTimeStamp(dateTime.ToOADate());
					// End time is start plus interval times count; for example, a 1000 ms interval
					// and 300000 values end about 83 hours after the start.
					DateTime endStamp = dateTime.AddMilliseconds(intervalsMs[i] * dataloggerLeakageTableEntry.Count);
					dataloggerLeakageTableEntry.EndValue.SetTimeStamp(endStamp.ToOADate());
					protocol.AppendEntryContent(dm01Serials[i], dataloggerLeakageTableEntry);
					// The writing runs on the UI thread, so pending window messages are processed
					// between writes.
					Application.DoEvents();
					DataloggerValue dataloggerValue = new DataloggerValue();
					for (int j = 0; j < dataloggerLeakageTableEntry.Count; j++)
					{
						// The first value is one interval after the start stamp, so the last value
						// matches the end stamp set above.
						dateTime = dateTime.AddMilliseconds(intervalsMs[i]);
						dataloggerValue.SetTimeStamp(dateTime.ToOADate());
						// Random steps from -50 to 49 around the base; for recording 0 this gives
						// 95.0 to 104.9.
						dataloggerValue.ScaledPressure = (float)(basePressures[i] + pressureSteps[i] * random.Next(-50, 50));
						// Random steps from -20 to 19 around 23.2, giving 21.2 to 25.1.
						dataloggerValue.ScaledTemperature = 23.2f + (float)(0.1 * random.Next(-20, 20));
						protocol.AppendDataloggerValue(dataloggerValue);
						Application.DoEvents();
					}
					protocol.CloseFile();
				}
			}
		}

		/// <summary>
		/// Opens Explorer on the shown path only if that folder exists; otherwise the click does
		/// nothing.
		/// </summary>
		private void buttonOpenPath_Click(object sender, EventArgs e)
		{
			string path = this.textBoxLocalStoragePath.Text;
			if (Directory.Exists(path))
			{
				Process.Start("explorer.exe", path);
			}
		}
	}
}
