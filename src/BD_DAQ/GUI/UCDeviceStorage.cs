/*
 * Lists the recording entries in a datalogger's index table and saves a chosen entry's values to a
 * binary or text file through an IProtocol writer. Listing, saving and a raw flash dump each run
 * on their own BackgroundWorker. Listing and saving put the logger into Remote state before the
 * work starts and back into Run when the worker completes. The shared entries list is filled on
 * the worker thread, bound to the tree only when listing completes, and later indexed by the
 * position of the single checked tree node. Port and communication events from the device manager
 * switch the buttons on and off; only the communication event is marshalled to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Beldazo.Datalogger;
using Beldazo.Helpers;
using Beldazo.PressureDevices;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using NLog;

namespace BD_DAQ.GUI
{
	public class UCDeviceStorage: UserControl
	{
		#region NLOG

		private readonly Logger clLog = LogManager.GetCurrentClassLogger();

		#endregion

		#region VARS

		/// <summary>
		/// Seconds per group of four outstanding values in the remaining-time estimate shown during
		/// a save or export.
		/// </summary>
		private const float DATALOGGER_BUFF_WR = 0.3f;

		/// <summary>
		/// Filled by the enumeration worker and bound to the tree only after that worker completes.
		/// Download and export index it by the position of the checked node, so its order must
		/// match the node order.
		/// </summary>
		private readonly List<DataloggerLeakageTableEntry> entries = new List<DataloggerLeakageTableEntry>();
		/// <summary>
		/// Used only to pick a serial number in ButtonWriteSerialClick.
		/// </summary>
		private readonly Random                            rnd     = new Random();
		private ClassDm01 dm01;

		/// <summary>
		/// Only tested for ClassMockCommDevice, which is then opened with a start address or code
		/// before reading.
		/// </summary>
		private ICommunicationDevice device;

		#endregion

		public UCDeviceStorage()
		{
			InitializeComponent();
			// The device manager is looked up only at run time, so the designer can build the
			// control without a connection.
			if (!DesignMode)
			{
				dm01                         =  ClassDeviceManager.Default.GetService(typeof(ClassDl01)) as ClassDl01;
				dm01.OnPortClosed            += ResetControlsOnPortClosed;
				dm01.OnPortOpened            += SetControlsOnPortOpened;
				dm01.OnCommunication         += SetControlsOnCommunication;
				// The test panel and the serial button are shown only when the lower-cased user
				// domain equals "devlab"; the handlers below read tableLayoutPanelTest.Visible to
				// decide whether to update the test controls.
				tableLayoutPanelTest.Visible =  Environment.UserDomainName.ToLower().Equals("devlab");
				buttonWriteSerial.Visible    =  Environment.UserDomainName.ToLower().Equals("devlab");
			}
		}
		/// <summary>
		/// Write-only; it has the same effect as the one-argument constructor.
		/// </summary>
		public ICommunicationDevice Device { set => device = value; }

		private void SetControlsOnCommunication(object sender, CommunicationEventArgs e)
		{
			// The event can be raised off the UI thread, so the control update is sent through
			// Invoke and runs synchronously on the UI thread.
			if (InvokeRequired)
			{
				SetControlsOnCommunicationState d = SetControlsStateAfterCommStateChanged;
				Invoke(d, e.CommType);
			}
			else
				SetControlsStateAfterCommStateChanged(e.CommType);
		}

		private void SetControlsStateAfterCommStateChanged(CommunicationType spezCommType)
		{
			// Before the settings are read there is no DataloggerMode to test, so no control state
			// changes.
			if (dm01.DeviceSettings == null)
				return;
			clLog.Debug("Communication state changed to {0}", spezCommType);
			// The storage controls work only while communication is stopped and DataloggerMode is
			// 0. Any other communication type leaves only the stop button usable.
			treeListDeviceStorage.Enabled      = spezCommType == CommunicationType.CommunicationStoped && dm01.DeviceSettings.DataloggerMode == 0;
			buttonDelete.Enabled               = spezCommType    == CommunicationType.CommunicationStoped && dm01.DeviceSettings.DataloggerMode == 0;
			buttonDownload.Enabled             = spezCommType    == CommunicationType.CommunicationStoped && dm01.DeviceSettings.DataloggerMode == 0;
			buttonExportCsv.Enabled            = spezCommType    == CommunicationType.CommunicationStoped && dm01.DeviceSettings.DataloggerMode == 0;
			buttonReadEntries.Enabled          = spezCommType    == CommunicationType.CommunicationStoped && dm01.DeviceSettings.DataloggerMode == 0;
			buttonStopDeviceLoading.Enabled    = spezCommType    != CommunicationType.CommunicationStoped;
			if (tableLayoutPanelTest.Visible)
			{
				buttonReadFlash.Enabled        = spezCommType == CommunicationType.CommunicationStoped;
				buttonWriteSerial.Enabled      = spezCommType == CommunicationType.CommunicationStoped;
				numericUpDownPageCount.Enabled = spezCommType == CommunicationType.CommunicationStoped;
				checkBoxTestOrigin.Enabled     = spezCommType == CommunicationType.CommunicationStoped;
			}
		}

		private void SetControlsOnPortOpened(object sender, EventArgs e)
		{
			// After a port opens, only reading the entry list is possible; download, export and
			// delete wait for a list and a stopped communication state.
			treeListDeviceStorage.Enabled   = false;
			buttonDelete.Enabled            = false;
			buttonDownload.Enabled          = false;
			buttonExportCsv.Enabled         = false;
			buttonReadEntries.Enabled       = true;
			buttonStopDeviceLoading.Enabled = false;
			tableLayoutPanelTest.Enabled    = true;
		}

		private void ResetControlsOnPortClosed(object sender, EventArgs e)
		{
			// Every control in the main layout, the stop button and the test panel included, is
			// disabled until the next port-open event.
			foreach (Control ctrl in tableLayoutPanelDeviceStorage.Controls)
				ctrl.Enabled = false;
			// Unbinding before clearing keeps the tree from showing a list that is being emptied.
			if (bindingSourceDeviceStorage.DataSource != null)
			{
				bindingSourceDeviceStorage.DataSource =  null;
				entries.Clear();
			}
		}

		/// <summary>
		/// Runs the parameterless constructor first, so the device manager hooks are in place
		/// before the device is stored.
		/// </summary>
		public UCDeviceStorage(ICommunicationDevice spezCommDevice) : this() =>
			device = spezCommDevice;

		private void ButtonReadEntriesClick(object sender, EventArgs e)
		{
			// The table is re-read from scratch on every click; the old binding and entries are
			// dropped before the worker starts.
			dm01.WakeUp();
			bindingSourceDeviceStorage.DataSource = null;
			if (entries.Count > 0)
				entries.Clear();
			progressBarDownload.Minimum = 0;
			try
			{
				clLog.Debug("Try to get entries count");
				// One timeout is retried after 200 ms. A second timeout is not caught and leaves
				// the logger state unchanged.
				progressBarDownload.Maximum = dm01.GetEntriesCount();				
			}
			catch (ECommunicationTimeout ex)
			{
				clLog.Debug("(first fail) while reading entries count! retry in 200 ms: {0}", ex.ToString());
				Thread.Sleep(200);
				progressBarDownload.Maximum = dm01.GetEntriesCount();
			}
			// The logger stays in Remote state until
			// BackgroundWorkerEnumerateEntriesRunWorkerCompleted sets it back to Run.
			dm01.SetDeviceState(DataloggerState.Remote);
			backgroundWorkerEnumerateEntries.RunWorkerAsync();
		}

		private void BackgroundWorkerEnumerateEntriesDoWork(object sender, DoWorkEventArgs e)
		{
			// Cast to ushort, so the loop reads at most 65535 entries.
			var entProg = (ushort)dm01.EntriesCount;
			if (entProg == 0)
			{
				// The message box must be shown on the UI thread, so it is invoked from the
				// worker.
				Invoke(new MethodInvoker(() =>
				{
					MessageBox.Show(ErrorMessageGenerator.Instance.NoEntriesInDevice, Application.ProductName);
					return;
				}));
			}
			else
			{
				// addr is passed by ref, so each read leaves it at the next table entry.
				var addr = dm01.ADR_START_INDEX_TABLE;
				for (var i = 0; i < entProg; i++)
				{
					try
					{
						dm01.WakeUp();
						var entry = dm01.ReadDataloggerTableEntryByAddress<DataloggerLeakageTableEntry>(ref addr);
						clLog.Debug("Table entry [{0} - {1} with {2} values] read from address 0x{3:X6}", entry.StartTimeFormated, entry.EndTimeFormated, entry.Count, addr);
						entries.Add(entry);
						(sender as BackgroundWorker)?.ReportProgress(entries.Count);
						clLog.Debug("{0} entries (from {1}) read", entries.Count, entProg);
					}
					catch (ECommunicationTimeout ex)
					{
						clLog.Debug("while reading entry @ address 0x{0:X6}: {1}", addr, ex.ToString());
						// For i above 0 the decrement cancels the loop's increment, so the same
						// index is read again. A timeout at index 0 moves on.
						if (i > 0)
							i--;
					}
				}
			}
		}

		/// <summary>
		/// ProgressPercentage holds an entry count here, not a percentage.
		/// </summary>
		private void BackgroundWorkerEnumerateEntriesProgressChanged(object sender, ProgressChangedEventArgs e) =>
			progressBarDownload.Value = e.ProgressPercentage;

		private void BackgroundWorkerEnumerateEntriesRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Binding only now means the tree never sees the list while the worker is still adding
			// to it.
			bindingSourceDeviceStorage.DataSource = entries;
			progressBarDownload.Value             = 0;
			dm01.SetDeviceState(DataloggerState.Run);
		}

		private void ButtonDownloadClick(object sender, EventArgs e)
		{
			// Finds the position of the first checked node. With none checked, i ends at the node
			// count and nothing is downloaded.
			var i = 0;
			foreach (TreeListNode tln in treeListDeviceStorage.Nodes)
			{
				if (tln.Checked)
					break;
				i++;
			}
			if (i < entries.Count)
			{
				dm01.WakeUp();
				progressBarDownload.Minimum = 0;
				// The bar is scaled to the value count of the entry, matching the running count
				// that ProcessDataSaving reports.
				progressBarDownload.Maximum = (int)entries[i].Count;
				dm01.SetDeviceState(DataloggerState.Remote);
				IProtocol protocol = new ClassBinaryProtocol();
				// When InitFilePath returns false no worker starts, so the logger is put back into
				// Run here.
				if (protocol.InitFilePath(entries[i]))
					backgroundWorkerSaveBin.RunWorkerAsync(new object[] { i, protocol });
				else
				{
					clLog.Debug("Download canced by user");
					dm01.SetDeviceState(DataloggerState.Run);
				}
			}
		}

		private void BackgroundWorkerSaveBinDoWork(object sender, DoWorkEventArgs e)
		{
			// The entry index and the writer arrive as an object array built by
			// ButtonDownloadClick.
			var args       = (object[])e.Argument;
			var entryIndex = Convert.ToInt32(args[0]);
			var protocol   = args[1] as IProtocol;
			var cancel     = e.Cancel;
			ProcessDataSaving(entryIndex, protocol, sender as BackgroundWorker, out cancel);
			// Copying the out flag to e.Cancel lets the completed handler see a stopped download
			// as Cancelled.
			e.Cancel = cancel;
		}

		private void BackgroundWorkerSaveBinProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			try
			{
				progressBarDownload.Value = e.ProgressPercentage;
				// Remaining values divided by four plus one, times 0.3 s. Example: maximum 1000,
				// progress 200 gives 800/4+1 = 201 and about 60.3 s, shown as "00:01:00.300" after
				// cutting the TimeSpan text to 12 characters.
				int timeFactor = (progressBarDownload.Maximum - e.ProgressPercentage) / 4 + 1;
				var interval   = TimeSpan.FromSeconds(DATALOGGER_BUFF_WR * timeFactor);
				var durStr     = interval.ToString();
				labelDownloadDuration.Text = durStr.Length > 12 ? durStr.Substring(0, 12) : durStr;
			}
			catch { }
		}

		private void BackgroundWorkerSaveBinRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Only a user stop that ended before the last value brings up the incomplete-download
			// message; errors and full downloads do not.
			if (e.Cancelled && e.Error == null && progressBarDownload.Value < progressBarDownload.Maximum)
				MessageBox.Show(string.Format(ErrorMessageGenerator.Instance.DownloadIncompleteMsg, progressBarDownload.Value, progressBarDownload.Maximum), ErrorMessageGenerator.Instance.DownloadIncompleteCpt,
				MessageBoxButtons.OK);
			progressBarDownload.Value            = 0;
			buttonStopDeviceLoading.Enabled      = false;
			labelDownloadDuration.Text           = string.Empty;
			// Runs on every outcome, so the logger always returns to Run after a started save.
			dm01.SetDeviceState(DataloggerState.Run);
		}

		private void ButtonExportCsvClick(object sender, EventArgs e)
		{
			var i = 0;
			foreach (TreeListNode tln in treeListDeviceStorage.Nodes)
			{
				if (tln.Checked)
					break;
				i++;
			}
			if (i < entries.Count)
			{
				dm01.WakeUp();
				progressBarDownload.Minimum = 0;
				progressBarDownload.Maximum = (int)entries[i].Count;
				dm01.SetDeviceState(DataloggerState.Remote);
				// The same as ButtonDownloadClick except for the writer, which produces a text
				// file on backgroundWorkerExportCsv.
				IProtocol protocol = new ClassTextfileProtocol();
				if (protocol.InitFilePath(entries[i]))
					backgroundWorkerExportCsv.RunWorkerAsync(new object[] { i, protocol });
				else
				{
					dm01.SetDeviceState(DataloggerState.Run);
					clLog.Debug("Download canced by user");
				}
			}
		}

		private void BackgroundWorkerExportCsvDoWork(object sender, DoWorkEventArgs e)
		{
			var args       = (object[])e.Argument;
			var entryIndex = Convert.ToInt32(args[0]);
			var protocol   = args[1] as IProtocol;
			var cancel     = e.Cancel;
			ProcessDataSaving(entryIndex, protocol, sender as BackgroundWorker, out cancel);
			e.Cancel = cancel;
		}

		private void BackgroundWorkerExportCsvProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Reports beyond the bar maximum are skipped instead of relying on a catch as the
			// binary handler does.
			if (e.ProgressPercentage <= progressBarDownload.Maximum)
			{
				progressBarDownload.Value  = e.ProgressPercentage;
				int timeFactor             = (progressBarDownload.Maximum - e.ProgressPercentage) / 4 + 1;
				TimeSpan interval          = TimeSpan.FromSeconds(DATALOGGER_BUFF_WR * timeFactor);
				var durStr                 = interval.ToString();
				labelDownloadDuration.Text = durStr.Length > 12 ? durStr.Substring(0, 12) : durStr;
			}
		}

		private void BackgroundWorkerExportCsvRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The same outcome handling as the binary save.
			if (e.Cancelled && e.Error == null && progressBarDownload.Value < progressBarDownload.Maximum)
				MessageBox.Show(string.Format(ErrorMessageGenerator.Instance.DownloadIncompleteMsg, progressBarDownload.Value, progressBarDownload.Maximum), ErrorMessageGenerator.Instance.DownloadIncompleteCpt,
				MessageBoxButtons.OK);
			progressBarDownload.Value            = 0;
			buttonStopDeviceLoading.Enabled      = false;
			labelDownloadDuration.Text           = string.Empty;
			dm01.SetDeviceState(DataloggerState.Run);
		}

		/// <summary>
		/// Every node is unchecked before the new check is applied, so at most one node is checked,
		/// which the download and export index lookup relies on.
		/// </summary>
		private void TreeListDeviceStorageBeforeCheckNode(object sender, CheckNodeEventArgs e)
		{
			TreeList list = sender as TreeList;
			foreach (TreeListNode n in list.Nodes)
				n.Checked = false;
			list.Invalidate();
		}

		private void BindingSourceDeviceStorageListChanged(object sender, ListChangedEventArgs e)
		{
			// Each added item advances the bar by one step; DoEvents lets the form repaint while
			// items are being added.
			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				progressBarDownload.PerformStep();
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Reads one entry's values in blocks of at most DATALOGGER_POOL_LENGTH and gives them 20
		/// ms timestamps within each logged second before writing them through the writer. count is
		/// the number written so far, and buffList holds values read but not yet written.
		/// </summary>
		private void ProcessDataSaving(int spezEntryIndex, IProtocol spezProtocol, BackgroundWorker spezBGW, out bool spezCancelled)
		{
			var entry = entries[spezEntryIndex];
			var count = 0;
			try
			{
				// Raising a non-stopped communication type enables the stop button through
				// SetControlsStateAfterCommStateChanged.
				dm01.CallOnCommunication(new CommunicationEventArgs(CommunicationType.EntryDownloadingDevice));
				if (device is ClassMockCommDevice)
					device.OpenComm("COM37", (int)entry.StartAddress);
				// The entry header is written before any value.
				spezProtocol.AppendEntryContent(dm01.DeviceSettings.SerialNumber, entry);
				spezCancelled = false;
				clLog.Debug("Try to read {2} values between 0x{0:X6} and 0x{1:X6}", entry.StartAddress, entry.EndAddress, entry.Count);
				var   addr            = entry.StartAddress;
				int   buffLength      = dm01.DATALOGGER_POOL_LENGTH;
				var   buffList        = new List<DataloggerValue>();
				DateTime baseDate     = DateTime.MinValue;
				var   indexDiff       = 0;
				double diffDays       = double.MinValue;
				Stopwatch watch       = new Stopwatch();
				watch.Start();
				clLog.Debug("Download started at {0:HH\\:mm\\:ss}", DateTime.Now);
				while (addr <= entry.EndAddress)
				{
					watch.Reset();
					watch.Start();
					dm01.CheckValueAddress(true, ref addr);
					// Outstanding = entry count minus values written minus values still buffered,
					// so the last read asks only for what is left.
					var diff = (int)entry.Count - count - buffList.Count;
					clLog.Debug("Outstanding count to read {0}", diff);
					buffLength     = diff > dm01.DATALOGGER_POOL_LENGTH ? dm01.DATALOGGER_POOL_LENGTH : diff;
					var buffer     = dm01.ReadDataloggerValues(ref addr, (byte)buffLength);
					buffList.AddRange(buffer);
					clLog.Debug("New buffer length {0}; next address 0x{1:X6}", buffList.Count, addr);
					// The earliest stamp is taken over the whole buffer list and the latest over
					// the new block only, so the span covers buffered and new values together.
					var minTime    = buffer.Min(mp => mp.TimeStamp);
					if (buffList.Count > 0)
						minTime = buffList.Min(mp => mp.TimeStamp);
					var maxTime    = buffer.Max(mp => mp.TimeStamp);
					clLog.Debug("{0} values with timestemp {1}; {2} values with timestamp {3}", buffList.Count(mp => mp.TimeStamp.CompareTo(minTime) == 0),
						minTime, buffList.Count(mp => mp.TimeStamp.CompareTo(maxTime) == 0), maxTime);

					// Prozessieren des gelesene Pool-Block
					var timeSpan = maxTime.Subtract(minTime);
					// The span is rounded to whole seconds: 0.4 s counts as 0 and 1.6 s falls to
					// the default case.
					var diffSecs = Convert.ToInt32(timeSpan.TotalSeconds);
					// 0 means everything buffered shares one second, 1 means the buffer runs into
					// the next second, and anything larger is written unchanged.
					switch (diffSecs)
					{
						// Zeit bei allen Daten gleich!
						case 0:
							// In dieser Schleife wird davon ausgegangen das die 20ms Zeitintervalle
							// nicht in den gelesenen Daten vorhanden ist!
							if (entry.Count - count != buffList.Count)
								continue;
							// sollte nur eine verbleibende ValueDate vorhanden sein, mit dem gegebenen
							// Zeitstempel schreiben!!!!
							if (buffList.Count == 1)
							{
								spezProtocol.AppendDataloggerValue(buffList[0]);
							}
							else
							{
								// Values are spaced 20 ms apart from the shared second. Example:
								// three values stamped 12:00:05 become .000, .020 and .040.
								baseDate = buffList[0].TimeStamp;
								indexDiff = buffList.Count;
								for (var subIdx = 0; subIdx < indexDiff; subIdx++)
								{
									DataloggerValue dv = buffList[subIdx];
									diffDays = 20 * subIdx;
									var stamp = dv.TimeStamp.AddMilliseconds(diffDays);
									diffDays = stamp.ToOADate();
									dv.SetTimeStamp(diffDays);
									spezProtocol.AppendDataloggerValue(dv);
								}
							}
							// Anzahl der geschriebenen Werte!
							count += buffList.Count;
							clLog.Debug("Rest {0} values (of {3}) written to file {1} (in {2:F4} s)", buffList.Count, spezProtocol.TargetPath, watch.ElapsedMilliseconds * .001, count);
							break;
						case 1:
							#region Ein SCE-Pool kann mehr als eine Sekunde im Zeitstempel liegen! in diesem Fall werden die Werte aufgeteilt!
							baseDate  = buffList[0].TimeStamp;
							// Counts the values that share the first stamp; they are treated as
							// the tail of that second.
							indexDiff = buffList.Count(mp => mp.TimeStamp.Equals(baseDate));
							// in der letzten Sekunde werden die 50Hz Daten aufgefüllt und dann in die Liste geschrieben!
							for (var subIdx = indexDiff; subIdx > 0; subIdx--)
							{
								// The last of these values is placed in the final 20 ms slot of
								// the second. Example: indexDiff 3 gives +980 ms for subIdx 3,
								// +960 for subIdx 2 and +940 for subIdx 1.
								diffDays                          =  20 * (49 - indexDiff + subIdx);
								var stamp                         =  buffList[subIdx - 1].TimeStamp.AddMilliseconds(diffDays);
								diffDays                          =  stamp.ToOADate();
								buffList[subIdx - 1].SetTimeStamp(diffDays);
								clLog.Debug("New timestamp set: {0:HH\\:mm\\:ss.fff}", buffList[subIdx - 1].TimeStamp);
							}
							// nach dem bestimmen der Zeit des gelesenen Blocks die Daten exportieren!
							buffer = new DataloggerValue[indexDiff];
							// Only the values of the finished second are written; the rest stays
							// buffered for the next block.
							buffList.CopyTo(0, buffer, 0, buffer.Length);
							clLog.Debug("DataloggerValues count to write to file: {0} (in {1:F4} s)", buffer.Length, watch.ElapsedMilliseconds * .001);
							foreach (DataloggerValue dv in buffer)
								spezProtocol.AppendDataloggerValue(dv);
							count += buffer.Length;
							clLog.Debug("Another {0} of {1} written to file {2}", buffer.Length, count, spezProtocol.TargetPath);
							// nur letzen Wert in die Liste schreiben und für die nächste Runde vorbereiten!
							buffer = new DataloggerValue[buffList.Count - indexDiff];
							clLog.Debug("DataloggerValues count remains: {0} (in {1:F4} s)", buffer.Length, watch.ElapsedMilliseconds * .001);
							buffList.CopyTo(indexDiff, buffer, 0, buffer.Length);
							buffList.Clear();
							buffList.AddRange(buffer);
							// wenn noch ein leftover übrig ist, den in den Ausgabedatensatz schreiben!
							if ((entry.Count - count) == buffList.Count)
							{
								// den der letzte Wert passen muss!!!
								minTime  = buffer.Min(mp => mp.TimeStamp);
								if (buffList.Count > 0)
									minTime = buffList.Min(mp => mp.TimeStamp);
								maxTime  = buffer.Max(mp => mp.TimeStamp);
								timeSpan = maxTime.Subtract(minTime);
								// A remainder within one second gets the same 20 ms spacing as
								// case 0; a wider remainder keeps its logged stamps.
								if (timeSpan.TotalSeconds < 1)
								{
									baseDate            = buffList[0].TimeStamp;
									indexDiff           = buffList.Count;
									for (var subIdx = 0; subIdx < indexDiff; subIdx++)
									{
										DataloggerValue dv  = buffList[subIdx];
										diffDays            =  20 * subIdx;
										var stamp           =  dv.TimeStamp.AddMilliseconds(diffDays);
										diffDays            =  stamp.ToOADate();
										dv.SetTimeStamp(diffDays);
										clLog.Debug("New timestamp set: {0:HH\\:mm\\:ss.fff}", dv.TimeStamp);
										spezProtocol.AppendDataloggerValue(dv);
									}
									count += buffList.Count;
								}
								else
								{
									foreach (DataloggerValue dv in buffList)
										spezProtocol.AppendDataloggerValue(dv);
									count += buffList.Count;
								}
								clLog.Debug("All {0} values written to file [{1}]", count, spezProtocol.TargetPath);
							}
							#endregion
							break;
						default:
							// Daten in die Datei schreiben!
							buffer = new DataloggerValue[buffList.Count];
							buffList.CopyTo(0, buffer, 0, buffer.Length);
							buffList.Clear();
							clLog.Debug("DataloggerValues count to write to file: {0} (in {1:F4} s)", buffer.Length, watch.ElapsedMilliseconds * .001);
							foreach (DataloggerValue dv in buffer)
								spezProtocol.AppendDataloggerValue(dv);
							count += buffer.Length;
							break;
					}
					spezBGW.ReportProgress(count);
					// Cancellation is checked once per block, so a stop takes effect after the
					// block being processed has been written.
					if (spezBGW.CancellationPending)
					{
						clLog.Debug("Downloading to [{0}] was aborted by user! Only {1} values are written!", spezProtocol.TargetPath, count);
						spezCancelled = true;
						break;
					}
					// A 200 ms pause between block reads.
					Thread.Sleep(200);
				}
				clLog.Debug("{0} values downloaded for [{1}] (at {2:HH\\:mm\\:ss})", count, spezProtocol.TargetPath, DateTime.Now);
			}
			finally
			{
				// Runs even when a read throws, so the output file is always closed.
				spezProtocol.CloseFile();
				clLog.Debug("{0} values written to [{1}]", count, spezProtocol.TargetPath);
			}
		}

		private void ButtonDeleteClick(object sender, EventArgs e)
		{
			if
			(
				MessageBox.Show(ErrorMessageGenerator.Instance.ConfirmDeleteLoggedValuesMsg, ErrorMessageGenerator.Instance.ConfirmDeleteLoggedValuesCpt, 
								MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes
			)
			{
				// The erase is a write of the current settings serialized with ToByteArray(true).
				// The tree and the entry list are cleared and the settings re-read only if that
				// write does not throw.
				byte[] buffMenu = dm01.DeviceSettings.ToByteArray(true);
				try
				{
					dm01.WriteMenuSettings(buffMenu);
					treeListDeviceStorage.Nodes.Clear();
					entries.Clear();
					dm01.ReadDeviceSettings();
				}
				catch (Exception ex)
				{
					// When the write or re-read throws, the error is shown; the list and tree are
					// cleared only if the write succeeded.
					MessageBox.Show(ex.Message, ErrorMessageGenerator.Instance.CommunicationError);
				}
			}
		}

		private void ButtonStopDeviceLoadingClick(object sender, EventArgs e)
		{
			// Cancels only the first busy worker in this order: binary save, text export, flash
			// read. The enumeration worker does not support cancellation.
			if (backgroundWorkerSaveBin.IsBusy)
				backgroundWorkerSaveBin.CancelAsync();
			else
				if (backgroundWorkerExportCsv.IsBusy)
					backgroundWorkerExportCsv.CancelAsync();
				else
					if (backgroundWorkerFlashReader.IsBusy)
						backgroundWorkerFlashReader.CancelAsync();
		}

		private void backgroundWorkerFlashReader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The flash read never sets Remote itself; this sets Run and makes the read button
			// usable again.
			dm01.SetDeviceState(DataloggerState.Run);
			buttonReadFlash.Enabled = true;
		}

		private void backgroundWorkerFlashReader_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		private void backgroundWorkerFlashReader_DoWork(object sender, DoWorkEventArgs e)
		{
			// The dump ends 15360 bytes after the first value address. For devices without
			// IsGenFirst, the end moves back by one page, forward by the gap and back by one
			// entry.
			uint endAddr = (uint)(dm01.ADR_START_DATALOGGER_VALUES + 15360);
			if (!dm01.IsGenFirst)
			{
				endAddr -= DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE; // letzte Page löschen
				endAddr += DataloggerValue.DATALOGGER_LENGTH_GAP; // letzte Page belegt alle 512 Byte
				endAddr -= DataloggerValue.DATALOGGER_LENGTH_ENTRY; // am Adressende entsteht ein kleiner überhang, der abgezogen wird!					
			}
			// die Adresse für den Start der lesenden Adresse auf den Datalogger-Value Start setzen!
			uint startAddr = dm01.ADR_START_DATALOGGER_VALUES;
			// Both placeholders take the same argument, so the start address is logged twice.
			clLog.Debug("Try to read from address [0x{0:X6}] {0}", startAddr);
			if (!dm01.IsGenFirst)
			{
				// With "from end" the start is an absolute address that many pages before the last
				// page; otherwise that many pages are skipped from the first value address.
				if (checkBoxTestOrigin.Checked)
					startAddr = (uint)((DataloggerValue.DATALOGGER_FLASH_PAGES_COUNT - numericUpDownPageCount.Value) * DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE);
				else
					startAddr += (uint)(numericUpDownPageCount.Value * DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE);
			}
			var filename = string.Empty;
			using (IProtocol protocol = new ClassTextfileProtocol())
			{
				// The page count given to the writer is N with "from end" and the total page count
				// minus N otherwise.
				var dataPages = checkBoxTestOrigin.Checked ? (ushort)numericUpDownPageCount.Value : (ushort)(DataloggerValue.DATALOGGER_FLASH_PAGES_COUNT - numericUpDownPageCount.Value);
				if (protocol.InitFilePath(startAddr, endAddr, dataPages))
				{
					// For the mock device, the argument is the code of the memory read (HL 6).
					if (device is ClassMockCommDevice)
						device.OpenComm("COM37", 6);
					while (startAddr <= endAddr)
					{
						// The address is checked before each single-value read, and each value is
						// written together with the address it was read from.
						dm01.CheckValueAddress(true, ref startAddr);
						clLog.Debug("Try to read logged value from address 0x{0:X6} ({1} page - {2} byte)", startAddr, startAddr / DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE, startAddr % DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE);
						var readValsFromAdrr = startAddr;
						var data = dm01.ReadDataloggerValues(ref startAddr, 1);
						if (data.Length != 0)
						{
							protocol.AppendDataloggerValue(data[0], readValsFromAdrr);
						}

						// On cancellation, moving the address past the end stops the value loop,
						// but the index table pages below are still read.
						if ((sender as BackgroundWorker).CancellationPending)
							startAddr = endAddr + 12;
					}

					// pages von dm01
					startAddr = dm01.ADR_START_INDEX_TABLE;
					endAddr = dm01.ADR_START_INDEX_TABLE + 10 * DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE;
					while (startAddr < endAddr)
					{
						clLog.Debug("Try to read logger datalogger entry from address 0x{0:X6} ({1} page - {2} byte)", startAddr, startAddr / DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE, startAddr % DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE);
						var tableEntry = dm01.ReadDataloggerTableEntryByAddress<DataloggerLeakageTableEntry>(ref startAddr);
						if (tableEntry.StartAddress == uint.MaxValue)
						{
							startAddr = endAddr + 1; // finito
						}
						else
						{
							protocol.AppendEntryContent(dm01.DeviceSettings.SerialNumber, tableEntry);
						}
					}
				}

				// The path is taken before the using block disposes the writer, and the file is
				// opened only after that.
				filename = protocol.TargetPath;
			}

			if (!string.IsNullOrEmpty(filename))
				Process.Start(filename);
		}

		private void ButtonReadFlashClick(object sender, EventArgs e)
		{
			if (dm01.DeviceSettings == null)
				return;
			// Disabled here and enabled again in backgroundWorkerFlashReader_RunWorkerCompleted,
			// so only one flash read runs at a time.
			buttonReadFlash.Enabled = false;
			backgroundWorkerFlashReader.RunWorkerAsync();
		}

		private void ButtonWriteSerialClick(object sender, EventArgs e)
		{
			try
			{
				var serial  = dm01.ReadSerialNumber();
				// The value read from the device is replaced by a random number from 100000000 to
				// 100999998, since the upper bound of Random.Next is exclusive.
				serial      = (uint)rnd.Next(100000000, 100999999);

				dm01.WriteSerialNumber(serial);
			}
			catch (Exception ex)
			{
				// Any failure while reading or writing the serial number is only shown; nothing is
				// retried.
				MessageBox.Show(ex.Message, ErrorMessageGenerator.Instance.CommunicationError);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Holds the designer components, including the binding source, and is disposed in Dispose.
		/// </summary>
		private IContainer components;
		private TableLayoutPanel tableLayoutPanelDeviceStorage;
		private Button buttonReadEntries;
		private ProgressBar progressBarDownload;
		internal Button buttonDownload;
		private Button buttonExportCsv;
		private Button buttonDelete;
		private TreeList treeListDeviceStorage;
		private TreeListColumn tlcStartValue;
		private TreeListColumn tlcEndValue;
		private TreeListColumn tlcCount;
		private TreeListColumn tlcSerialNumber;
		private TreeListColumn tlcPressureRange;
		private BindingSource bindingSourceDeviceStorage;
		private BackgroundWorker backgroundWorkerSaveBin;
		private Button buttonStopDeviceLoading;
		private BackgroundWorker backgroundWorkerExportCsv;
		private BackgroundWorker backgroundWorkerEnumerateEntries;
		private TableLayoutPanel tableLayoutPanelTest;
		private CheckBox checkBoxTestOrigin;
		private NumericUpDown numericUpDownPageCount;
		private Button buttonReadFlash;
		private Button buttonWriteSerial;
		private BackgroundWorker backgroundWorkerFlashReader;
		private Label labelDownloadDuration;

		/// <summary>
		/// The tree is bound to the binding source, and each column reads an entry property by
		/// FieldName. Check boxes are shown and editing is off, so the single checked node is the
		/// only selection. The save, export and flash workers support cancellation; enumeration
		/// only reports progress.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			tableLayoutPanelDeviceStorage = new TableLayoutPanel();
			buttonStopDeviceLoading = new Button();
			treeListDeviceStorage = new TreeList();
			tlcStartValue = new TreeListColumn();
			tlcEndValue = new TreeListColumn();
			tlcCount = new TreeListColumn();
			tlcSerialNumber = new TreeListColumn();
			tlcPressureRange = new TreeListColumn();
			bindingSourceDeviceStorage = new BindingSource(components);
			progressBarDownload = new ProgressBar();
			buttonReadEntries = new Button();
			buttonDelete = new Button();
			buttonExportCsv = new Button();
			buttonDownload = new Button();
			tableLayoutPanelTest = new TableLayoutPanel();
			checkBoxTestOrigin = new CheckBox();
			numericUpDownPageCount = new NumericUpDown();
			buttonReadFlash = new Button();
			buttonWriteSerial = new Button();
			labelDownloadDuration = new Label();
			backgroundWorkerSaveBin = new BackgroundWorker();
			backgroundWorkerExportCsv = new BackgroundWorker();
			backgroundWorkerEnumerateEntries = new BackgroundWorker();
			backgroundWorkerFlashReader = new BackgroundWorker();
			tableLayoutPanelDeviceStorage.SuspendLayout();
			((ISupportInitialize)treeListDeviceStorage).BeginInit();
			((ISupportInitialize)bindingSourceDeviceStorage).BeginInit();
			tableLayoutPanelTest.SuspendLayout();
			((ISupportInitialize)numericUpDownPageCount).BeginInit();
			SuspendLayout();
			// 
			// tableLayoutPanelDeviceStorage
			// 
			tableLayoutPanelDeviceStorage.ColumnCount = 4;
			tableLayoutPanelDeviceStorage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			tableLayoutPanelDeviceStorage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			tableLayoutPanelDeviceStorage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			tableLayoutPanelDeviceStorage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelDeviceStorage.Controls.Add(buttonStopDeviceLoading, 1, 0);
			tableLayoutPanelDeviceStorage.Controls.Add(treeListDeviceStorage, 0, 1);
			tableLayoutPanelDeviceStorage.Controls.Add(progressBarDownload, 1, 3);
			tableLayoutPanelDeviceStorage.Controls.Add(buttonReadEntries, 0, 0);
			tableLayoutPanelDeviceStorage.Controls.Add(buttonDelete, 2, 4);
			tableLayoutPanelDeviceStorage.Controls.Add(buttonExportCsv, 1, 4);
			tableLayoutPanelDeviceStorage.Controls.Add(buttonDownload, 0, 4);
			tableLayoutPanelDeviceStorage.Controls.Add(tableLayoutPanelTest, 3, 0);
			tableLayoutPanelDeviceStorage.Controls.Add(buttonWriteSerial, 2, 0);
			tableLayoutPanelDeviceStorage.Controls.Add(labelDownloadDuration, 0, 3);
			tableLayoutPanelDeviceStorage.Dock = DockStyle.Fill;
			tableLayoutPanelDeviceStorage.Location = new Point(0, 0);
			tableLayoutPanelDeviceStorage.Name = "tableLayoutPanelDeviceStorage";
			tableLayoutPanelDeviceStorage.RowCount = 5;
			tableLayoutPanelDeviceStorage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			tableLayoutPanelDeviceStorage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tableLayoutPanelDeviceStorage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tableLayoutPanelDeviceStorage.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
			tableLayoutPanelDeviceStorage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			tableLayoutPanelDeviceStorage.Size = new Size(686, 284);
			tableLayoutPanelDeviceStorage.TabIndex = 0;
			// 
			// buttonStopDeviceLoading
			// 
			buttonStopDeviceLoading.Dock = DockStyle.Fill;
			buttonStopDeviceLoading.Enabled = false;
			buttonStopDeviceLoading.FlatStyle = FlatStyle.Popup;
			buttonStopDeviceLoading.Location = new Point(128, 8);
			buttonStopDeviceLoading.Margin = new Padding(8);
			buttonStopDeviceLoading.Name = "buttonStopDeviceLoading";
			buttonStopDeviceLoading.Size = new Size(104, 24);
			buttonStopDeviceLoading.TabIndex = 18;
			buttonStopDeviceLoading.Text = "Stop loading";
			buttonStopDeviceLoading.UseVisualStyleBackColor = true;
			buttonStopDeviceLoading.Click += ButtonStopDeviceLoadingClick;
			// 
			// treeListDeviceStorage
			// 
			treeListDeviceStorage.Columns.AddRange(new[] { tlcStartValue, tlcEndValue, tlcCount, tlcSerialNumber, tlcPressureRange });
			tableLayoutPanelDeviceStorage.SetColumnSpan(treeListDeviceStorage, 5);
			treeListDeviceStorage.DataSource = bindingSourceDeviceStorage;
			treeListDeviceStorage.Dock = DockStyle.Fill;
			treeListDeviceStorage.Location = new Point(3, 43);
			treeListDeviceStorage.Name = "treeListDeviceStorage";
			treeListDeviceStorage.OptionsBehavior.AllowCopyToClipboard = false;
			treeListDeviceStorage.OptionsBehavior.AllowExpandOnDblClick = false;
			treeListDeviceStorage.OptionsBehavior.AllowQuickHideColumns = false;
			treeListDeviceStorage.OptionsBehavior.AutoPopulateColumns = false;
			treeListDeviceStorage.OptionsBehavior.Editable = false;
			treeListDeviceStorage.OptionsLayout.AddNewColumns = false;
			treeListDeviceStorage.OptionsMenu.EnableColumnMenu = false;
			treeListDeviceStorage.OptionsMenu.EnableFooterMenu = false;
			treeListDeviceStorage.OptionsMenu.ShowAutoFilterRowItem = false;
			treeListDeviceStorage.OptionsSelection.EnableAppearanceFocusedCell = false;
			treeListDeviceStorage.OptionsView.ShowButtons = false;
			treeListDeviceStorage.OptionsView.ShowCheckBoxes = true;
			tableLayoutPanelDeviceStorage.SetRowSpan(treeListDeviceStorage, 2);
			treeListDeviceStorage.Size = new Size(680, 180);
			treeListDeviceStorage.TabIndex = 17;
			treeListDeviceStorage.BeforeCheckNode += TreeListDeviceStorageBeforeCheckNode;
			// 
			// tlcStartValue
			// 
			tlcStartValue.Caption = "Start value";
			tlcStartValue.FieldName = "StartTimeFormated";
			tlcStartValue.MinWidth = 32;
			tlcStartValue.Name = "tlcStartValue";
			tlcStartValue.Visible = true;
			tlcStartValue.VisibleIndex = 0;
			// 
			// tlcEndValue
			// 
			tlcEndValue.Caption = "End value";
			tlcEndValue.FieldName = "EndTimeFormated";
			tlcEndValue.Name = "tlcEndValue";
			tlcEndValue.Visible = true;
			tlcEndValue.VisibleIndex = 1;
			// 
			// tlcCount
			// 
			tlcCount.Caption = "Count";
			tlcCount.FieldName = "Count";
			tlcCount.Name = "tlcCount";
			tlcCount.Visible = true;
			tlcCount.VisibleIndex = 2;
			// 
			// tlcSerialNumber
			// 
			tlcSerialNumber.Caption = "Serial number";
			tlcSerialNumber.FieldName = "SerialNumberModul";
			tlcSerialNumber.Name = "tlcSerialNumber";
			tlcSerialNumber.Visible = true;
			tlcSerialNumber.VisibleIndex = 3;
			// 
			// tlcPressureRange
			// 
			tlcPressureRange.Caption = "Pressure range";
			tlcPressureRange.FieldName = "PressureRangeFormated";
			tlcPressureRange.Name = "tlcPressureRange";
			tlcPressureRange.Visible = true;
			tlcPressureRange.VisibleIndex = 4;
			// 
			// bindingSourceDeviceStorage
			// 
			bindingSourceDeviceStorage.ListChanged += BindingSourceDeviceStorageListChanged;
			// 
			// progressBarDownload
			// 
			tableLayoutPanelDeviceStorage.SetColumnSpan(progressBarDownload, 3);
			progressBarDownload.Dock = DockStyle.Fill;
			progressBarDownload.Location = new Point(123, 229);
			progressBarDownload.Name = "progressBarDownload";
			progressBarDownload.Size = new Size(560, 12);
			progressBarDownload.TabIndex = 8;
			// 
			// buttonReadEntries
			// 
			buttonReadEntries.Dock = DockStyle.Fill;
			buttonReadEntries.Enabled = false;
			buttonReadEntries.FlatStyle = FlatStyle.Popup;
			buttonReadEntries.Location = new Point(8, 8);
			buttonReadEntries.Margin = new Padding(8);
			buttonReadEntries.Name = "buttonReadEntries";
			buttonReadEntries.Size = new Size(104, 24);
			buttonReadEntries.TabIndex = 4;
			buttonReadEntries.Text = "Lesen";
			buttonReadEntries.UseVisualStyleBackColor = true;
			buttonReadEntries.Click += ButtonReadEntriesClick;
			// 
			// buttonDelete
			// 
			buttonDelete.Dock = DockStyle.Left;
			buttonDelete.Enabled = false;
			buttonDelete.FlatStyle = FlatStyle.Popup;
			buttonDelete.Location = new Point(248, 252);
			buttonDelete.Margin = new Padding(8);
			buttonDelete.Name = "buttonDelete";
			buttonDelete.Size = new Size(94, 24);
			buttonDelete.TabIndex = 11;
			buttonDelete.Text = "Löschen";
			buttonDelete.UseVisualStyleBackColor = true;
			buttonDelete.Click += ButtonDeleteClick;
			// 
			// buttonExportCsv
			// 
			buttonExportCsv.Dock = DockStyle.Fill;
			buttonExportCsv.Enabled = false;
			buttonExportCsv.FlatStyle = FlatStyle.Popup;
			buttonExportCsv.Location = new Point(128, 252);
			buttonExportCsv.Margin = new Padding(8);
			buttonExportCsv.Name = "buttonExportCsv";
			buttonExportCsv.Size = new Size(104, 24);
			buttonExportCsv.TabIndex = 10;
			buttonExportCsv.Text = "Export";
			buttonExportCsv.UseVisualStyleBackColor = true;
			buttonExportCsv.Click += ButtonExportCsvClick;
			// 
			// buttonDownload
			// 
			buttonDownload.Dock = DockStyle.Fill;
			buttonDownload.Enabled = false;
			buttonDownload.FlatStyle = FlatStyle.Popup;
			buttonDownload.Location = new Point(8, 252);
			buttonDownload.Margin = new Padding(8);
			buttonDownload.Name = "buttonDownload";
			buttonDownload.Size = new Size(104, 24);
			buttonDownload.TabIndex = 9;
			buttonDownload.Text = "Herunterladen";
			buttonDownload.UseVisualStyleBackColor = true;
			buttonDownload.Click += ButtonDownloadClick;
			// 
			// tableLayoutPanelTest
			// 
			tableLayoutPanelTest.ColumnCount = 3;
			tableLayoutPanelTest.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			tableLayoutPanelTest.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			tableLayoutPanelTest.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelTest.Controls.Add(checkBoxTestOrigin, 1, 0);
			tableLayoutPanelTest.Controls.Add(numericUpDownPageCount, 0, 0);
			tableLayoutPanelTest.Controls.Add(buttonReadFlash, 2, 0);
			tableLayoutPanelTest.Dock = DockStyle.Fill;
			tableLayoutPanelTest.Location = new Point(363, 3);
			tableLayoutPanelTest.Name = "tableLayoutPanelTest";
			tableLayoutPanelTest.RowCount = 1;
			tableLayoutPanelTest.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanelTest.Size = new Size(320, 34);
			tableLayoutPanelTest.TabIndex = 19;
			// 
			// checkBoxTestOrigin
			// 
			checkBoxTestOrigin.Dock = DockStyle.Fill;
			checkBoxTestOrigin.FlatStyle = FlatStyle.Popup;
			checkBoxTestOrigin.Location = new Point(83, 3);
			checkBoxTestOrigin.Name = "checkBoxTestOrigin";
			checkBoxTestOrigin.Size = new Size(74, 28);
			checkBoxTestOrigin.TabIndex = 0;
			checkBoxTestOrigin.Text = "from end";
			checkBoxTestOrigin.UseVisualStyleBackColor = true;
			// 
			// numericUpDownPageCount
			// 
			numericUpDownPageCount.Dock = DockStyle.Fill;
			numericUpDownPageCount.Location = new Point(3, 6);
			numericUpDownPageCount.Margin = new Padding(3, 6, 3, 3);
			numericUpDownPageCount.Name = "numericUpDownPageCount";
			numericUpDownPageCount.Size = new Size(74, 20);
			numericUpDownPageCount.TabIndex = 1;
			// 
			// buttonReadFlash
			// 
			buttonReadFlash.Dock = DockStyle.Left;
			buttonReadFlash.Enabled = false;
			buttonReadFlash.FlatStyle = FlatStyle.Popup;
			buttonReadFlash.Location = new Point(163, 5);
			buttonReadFlash.Margin = new Padding(3, 5, 3, 5);
			buttonReadFlash.Name = "buttonReadFlash";
			buttonReadFlash.Size = new Size(75, 24);
			buttonReadFlash.TabIndex = 2;
			buttonReadFlash.Text = "Read";
			buttonReadFlash.UseVisualStyleBackColor = true;
			buttonReadFlash.Click += ButtonReadFlashClick;
			// 
			// buttonWriteSerial
			// 
			buttonWriteSerial.Dock = DockStyle.Fill;
			buttonWriteSerial.Enabled = false;
			buttonWriteSerial.FlatStyle = FlatStyle.Popup;
			buttonWriteSerial.Location = new Point(250, 8);
			buttonWriteSerial.Margin = new Padding(10, 8, 10, 8);
			buttonWriteSerial.Name = "buttonWriteSerial";
			buttonWriteSerial.Size = new Size(100, 24);
			buttonWriteSerial.TabIndex = 20;
			buttonWriteSerial.Text = "Set Serial";
			buttonWriteSerial.UseVisualStyleBackColor = true;
			buttonWriteSerial.Click += ButtonWriteSerialClick;
			// 
			// labelDownloadDuration
			// 
			labelDownloadDuration.AutoSize = true;
			labelDownloadDuration.Location = new Point(3, 229);
			labelDownloadDuration.Margin = new Padding(3, 3, 3, 0);
			labelDownloadDuration.Name = "labelDownloadDuration";
			labelDownloadDuration.Size = new Size(19, 13);
			labelDownloadDuration.TabIndex = 21;
			labelDownloadDuration.Text = "    ";
			// 
			// backgroundWorkerSaveBin
			// 
			backgroundWorkerSaveBin.WorkerReportsProgress = true;
			backgroundWorkerSaveBin.WorkerSupportsCancellation = true;
			backgroundWorkerSaveBin.DoWork += BackgroundWorkerSaveBinDoWork;
			backgroundWorkerSaveBin.ProgressChanged += BackgroundWorkerSaveBinProgressChanged;
			backgroundWorkerSaveBin.RunWorkerCompleted += BackgroundWorkerSaveBinRunWorkerCompleted;
			// 
			// backgroundWorkerExportCsv
			// 
			backgroundWorkerExportCsv.WorkerReportsProgress = true;
			backgroundWorkerExportCsv.WorkerSupportsCancellation = true;
			backgroundWorkerExportCsv.DoWork += BackgroundWorkerExportCsvDoWork;
			backgroundWorkerExportCsv.ProgressChanged += BackgroundWorkerExportCsvProgressChanged;
			backgroundWorkerExportCsv.RunWorkerCompleted += BackgroundWorkerExportCsvRunWorkerCompleted;
			// 
			// backgroundWorkerEnumerateEntries
			// 
			backgroundWorkerEnumerateEntries.WorkerReportsProgress = true;
			backgroundWorkerEnumerateEntries.DoWork += BackgroundWorkerEnumerateEntriesDoWork;
			backgroundWorkerEnumerateEntries.ProgressChanged += BackgroundWorkerEnumerateEntriesProgressChanged;
			backgroundWorkerEnumerateEntries.RunWorkerCompleted += BackgroundWorkerEnumerateEntriesRunWorkerCompleted;
			// 
			// backgroundWorkerFlashReader
			// 
			backgroundWorkerFlashReader.WorkerReportsProgress = true;
			backgroundWorkerFlashReader.WorkerSupportsCancellation = true;
			backgroundWorkerFlashReader.DoWork += backgroundWorkerFlashReader_DoWork;
			backgroundWorkerFlashReader.ProgressChanged += backgroundWorkerFlashReader_ProgressChanged;
			backgroundWorkerFlashReader.RunWorkerCompleted += backgroundWorkerFlashReader_RunWorkerCompleted;
			// 
			// UCDeviceStorage
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanelDeviceStorage);
			Name = "UCDeviceStorage";
			Size = new Size(686, 284);
			tableLayoutPanelDeviceStorage.ResumeLayout(false);
			tableLayoutPanelDeviceStorage.PerformLayout();
			((ISupportInitialize)treeListDeviceStorage).EndInit();
			((ISupportInitialize)bindingSourceDeviceStorage).EndInit();
			tableLayoutPanelTest.ResumeLayout(false);
			((ISupportInitialize)numericUpDownPageCount).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
