/*
 * Runs a batch conversion of the files listed in the list view, starting an external converter
 * executable once per file through cmd.exe on a background thread. btnConvert_Click only sets
 * state and starts tmrFileIndicator. On each tick where m_bln_next_file is set, that timer builds
 * the command for the item at m_int_current_file_index and starts the thread. While the thread
 * runs, tmrProgress polls the log file that receives the command's output: it reads the total
 * duration once and the latest time value on every tick, and turns them into a percentage. When
 * the thread ends, tmrProgress marks the item done or failed, advances the index and sets
 * m_bln_next_file, so the next file timer tick picks up the next item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security;
using System.Net;

namespace VideoConverter
{
    public partial class MainScreen : Form
    {
        /// <summary>
        /// Worker thread running the current file's command line. tmrProgress watches IsAlive to
        /// learn when a conversion ended, and btnStop_Click joins it.
        /// </summary>
        private Thread m_thr_batch_file;
        
        // Variables
        private String m_str_current_directory;
        /// <summary>
        /// Name of the converter executable. It is looked up in m_str_current_directory when the
        /// command is built, and used as the image name passed to taskkill.
        /// </summary>
        private String m_str_ffmpeg_filename;
        private String m_str_last_input_folder;
        /// <summary>
        /// Path of the log file that receives both output streams of the converter. It is empty
        /// until the first Convert click, and GetDurationInfo and GetCurTimeInfo parse it.
        /// </summary>
        private String m_str_log_file;
        private String m_str_cur_input_filename;
        private String m_str_cur_output_filename;
        /// <summary>
        /// Index into lstFileList of the item being converted. A value of -1 means no item, and
        /// ShowProgress then only resets the bar. A value equal to Items.Count means the batch has
        /// finished.
        /// </summary>
        private int    m_int_current_file_index;
        /// <summary>
        /// Total length in seconds parsed from the log. It stays 0 until found, so tmrProgress
        /// retries the parse on every tick.
        /// </summary>
        private int    m_int_total_duration;
        /// <summary>
        /// Highest time value in seconds seen in the log for the current file. Within one file it
        /// is only raised, never lowered.
        /// </summary>
        private int    m_int_cur_times;
        /// <summary>
        /// Log size at the previous read, so GetCurTimeInfo parses only the bytes appended since
        /// then.
        /// </summary>
        private long   m_lng_prev_filesize;
        /// <summary>
        /// Last percentage shown. tmrProgress pushes a new value only when it is higher, so the bar
        /// never moves backwards during a file.
        /// </summary>
        private int    m_int_cur_percentage;
        /// <summary>
        /// True from Convert until the batch finishes or Stop is pressed. Both timer handlers do
        /// nothing while it is false.
        /// </summary>
        private bool   m_bln_is_converting;
        /// <summary>
        /// Set when the file timer should launch the next item. It is cleared once a command starts
        /// and set again when that command's thread ends.
        /// </summary>
        private bool   m_bln_next_file;
        
        public MainScreen()
        {
            Application.EnableVisualStyles();
            Application.DoEvents();

            InitializeComponent();
        }

        private void MainScreen_Load(object sender, EventArgs e)
        {
            // The converter and the log are both located in the working directory captured here,
            // once, at load time.
            m_str_ffmpeg_filename = "avutil-50.exe";
            m_str_last_input_folder = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
            m_str_current_directory = Directory.GetCurrentDirectory();

            txtOutputFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        	cmbOutputFormat.Items.Add("AVI");
        	cmbOutputFormat.Items.Add("FLV");
        	cmbOutputFormat.Items.Add("MP3");
        	cmbOutputFormat.Items.Add("MP4");
        	cmbOutputFormat.Items.Add("MPG");
        	cmbOutputFormat.Items.Add("SWF");
        	cmbOutputFormat.Items.Add("WMV");
        	// Setting index 0 raises SelectedIndexChanged and runs RefreshOutputFileList. The list
        	// is still empty here, so nothing is rewritten.
        	cmbOutputFormat.SelectedIndex = 0;
                
        	// The file timer checks once a second whether the next file should start. The progress
        	// timer polls the log every 300 ms.
        	tmrFileIndicator.Interval = 1000;
   			tmrProgress.Interval = 300;

        	this.prbStatus.DisplayStyle = ProgressBarDisplayText.CustomText;
        	this.prbStatus.Maximum = 100;
            this.prbStatus.Minimum = 0;
        	
        	m_int_current_file_index = -1;
        	m_bln_next_file          = false;
        	m_bln_is_converting      = false;
        	m_str_log_file           = "";

        	// With the index at -1, the ShowProgress call inside InitVariables only sets the bar
        	// to 0.
        	InitVariables();
        }

        private void MainScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
        	// Closing the form takes the Stop path, so a running converter is killed and the
        	// worker thread is joined before exit.
        	btnStop_Click(sender, e);
        }

        /// <summary>
        /// Resets per-file progress state. ShowProgress(0) runs first, so when the index points at
        /// an item, that row's status reads 0%.
        /// </summary>
        private void InitVariables()
        {
            ShowProgress(0);

            m_int_total_duration = 0;
            m_int_cur_times      = 0;
            m_lng_prev_filesize  = 0;
        }

        private void cmbOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
        	RefreshOutputFileList();
        }

        private void btnAddFiles_Click(object sender, EventArgs e)
        {
			InitVariables();
			// The index goes back to -1 so later ShowProgress calls leave the list rows untouched.
			m_int_current_file_index = -1;
			        	
			String str_output_base_dir = txtOutputFolder.Text;

        	OpenFileDialog opdOpenFile = new OpenFileDialog();
			opdOpenFile.Title = "Open Video File";
			opdOpenFile.InitialDirectory = m_str_last_input_folder;
			opdOpenFile.Filter = "AVI files (*.avi)|*.avi|FLV files (*.flv)|*.flv|MP3 files (*.mp3)|*.mp3|MP4 files (*.mp4)|*.mp4|WMV files (*.wmv)|*.wmv|All files (*.*)|*.*";
			opdOpenFile.FilterIndex = 1;
			opdOpenFile.Multiselect = true;
			opdOpenFile.RestoreDirectory = true;
			if (opdOpenFile.ShowDialog() == DialogResult.OK)
            {
				// The combo text, lower-cased, is appended as an extra extension to the full input
				// file name. For example, movie.avi with MP4 selected becomes movie.avi.mp4 in the
				// output folder.
				string str_output_extension = cmbOutputFormat.Text;
				
				foreach (String str_fname in opdOpenFile.FileNames)
		        {
		            try
		            {
		                String str_new_fname = MakeToOutputFileName(str_output_base_dir, str_fname, str_output_extension.ToLower());

						// An input path that is already listed is skipped silently; the output
						// name computed above is discarded.
						if (IsExistItemInFileList(str_fname))
							continue;
		                
						m_str_last_input_folder = Path.GetDirectoryName(str_fname);

						// Each row holds the input path, the output path and the status, in that
						// order. Other methods address them as SubItems[0], [1] and [2].
						ListViewItem lvi = new ListViewItem(str_fname);
						lvi.SubItems.Add(str_new_fname);
						lvi.SubItems.Add(" - ");
        				lstFileList.Items.Add(lvi);
		            }
					catch (SecurityException ex)
		            {
		                MessageBox.Show("Security error. Please contact your administrator for details.\n\n" +
		                    "Error message: " + ex.Message + "\n\n" +
		                    "Details (send to Support):\n\n" + ex.StackTrace
		                );
		            }
		            catch (Exception ex)
		            {
		                // Errors are caught per file, so one failing name does not stop the rest
		                // of the selection from being added.
		                MessageBox.Show("Cannot display the image: " + 
		                    str_fname.Substring(str_fname.LastIndexOf('\\')) + 
		                    ". You may not have permission to read the file, or " +
		                    "it may be corrupt.\n\nReported error: " + ex.Message);
		            }
		        }
            }
        }

        private void btnRemoveFiles_Click(object sender, EventArgs e)
        {
        	// The count is read once. MultiSelect is false in the designer, so the loop runs at
        	// most one time.
        	int    int_count = lstFileList.SelectedItems.Count;

        	for (int i = 0; i < int_count; i++)
        	{
        		ListViewItem lvi = lstFileList.SelectedItems[i];
        		lstFileList.Items.Remove(lvi);
        	}
        }
        
        private void btnCheckForUpdate_Click(object sender, EventArgs e)
        {
        	try
        	{
        		// The running assembly's version is sent as a query value. The whole response body
        		// is then shown to the user as text.
        		WebRequest req = WebRequest.Create("http://updates.example/vcheck.php?v=" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
        		req.Credentials = CredentialCache.DefaultCredentials;
        		WebResponse resp = req.GetResponse();
        		Console.WriteLine(((HttpWebResponse)resp).StatusDescription);
        		Stream dataStream = resp.GetResponseStream();
        		StreamReader reader = new StreamReader (dataStream);
        		String responseFromServer = reader.ReadToEnd ();
        		Console.WriteLine(responseFromServer);
        		BetterDialog.ShowDialog("Update", responseFromServer);
        		reader.Close ();
        		resp.Close ();
        	}
        	catch (System.Exception ex)
        	{
        		MessageBox.Show("Cannot check for update.\n\nReported error: " + ex.Message);
        	}
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
        	if (lstFileList.Items.Count == 0)
        	{
        		MessageBox.Show("There are no files to convert.", "Notice");
        		return;
        	}

        	// The log path is built from the working directory captured at load.
        	m_str_log_file = m_str_current_directory + @"\\VideoConverter.log";

        	// Nothing is launched here. Setting the index to 0 and the next-file flag lets the
        	// next tmrFileIndicator tick start the first item.
        	m_int_current_file_index = 0;
        	m_bln_next_file = true;
        	m_bln_is_converting = true;
        	tmrFileIndicator.Start();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
        	// Read before the flags are cleared, so the cancel message appears only when a batch
        	// was running, not when FormClosed calls this while idle.
        	bool bln_cancel = m_bln_is_converting;
        	
            m_bln_next_file = false;
        	m_bln_is_converting = false;
        	
        	// Both timers stop first, so no tick can start a new file or read the log while the
        	// process is being killed.
        	tmrProgress.Stop();
        	tmrFileIndicator.Stop();
        	
        	// Killing the converter ends the cmd.exe that the worker thread waits on, which lets
        	// the Join below return.
        	KillFFmpeg();
        	if (m_thr_batch_file != null && m_thr_batch_file.IsAlive)
        		m_thr_batch_file.Join();

        	if (bln_cancel)
        		MessageBox.Show("Converting was canceled by user.");
        	
        	DeleteFile(m_str_log_file);
        	
        	// Turns the editing controls back on and disables Stop.
        	EnableControlsForConverting(false);
        	ShowProgress(0);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnOutputFolderBrowse_Click(object sender, EventArgs e)
        {
        	FolderBrowserDialog fbdFolder = new FolderBrowserDialog();
        	fbdFolder.Description = "Output File Base Folder";
        	if (fbdFolder.ShowDialog() == DialogResult.OK)
        	{
        		String str_output_base_dir = fbdFolder.SelectedPath;
        		txtOutputFolder.Text = str_output_base_dir;
            	
            	// Existing rows get their output paths rebuilt for the newly chosen folder.
            	RefreshOutputFileList();
        	}
        }

        private void tmrProgress_Tick(object sender, EventArgs e)
        {
        	if (!m_bln_is_converting)
        		return;

        	// The duration line may not be written yet on early ticks, so parsing is retried until
        	// it yields a non-zero value.
        	if (m_int_total_duration == 0)
            	m_int_total_duration = GetDurationInfo(m_str_log_file);
            
            int int_times = GetCurTimeInfo(m_str_log_file);

			if (m_int_cur_times < int_times)
				m_int_cur_times = int_times;

			// A finished thread means the converter process has exited, whether or not it
			// succeeded.
			if (m_thr_batch_file != null && !m_thr_batch_file.IsAlive)
			{
				tmrProgress.Stop();
				KillFFmpeg();

				// Success is judged from the log: the last time value must reach the duration.
				// With a duration of 125 s and a last time of 124 s, the row is marked X and the
				// partial output is deleted.
				if (m_int_total_duration == 0 || m_int_cur_times < m_int_total_duration)
	            {
	            	ShowProgress(-1);
	            	DeleteFile(m_str_cur_output_filename);
	            }
	            else
	            {
	            	ShowProgress(100);
	            }

	            // Advancing the index and raising the flag hands control back to
	            // tmrFileIndicator_Tick.
	            m_int_current_file_index++;
				m_bln_next_file = true;
			}
			else
			{
		        if (m_int_total_duration != 0)
		        {
		            // For example, a time of 45 s out of 180 s gives 45*100/180 = 25%.
		            int int_percentage = (int)((float)(int_times * 100) / m_int_total_duration);
		            if (m_int_cur_percentage < int_percentage)
		            	ShowProgress(int_percentage);
				}
			}
        }

        private void tmrFileIndicator_Tick(object sender, EventArgs e)
        {
        	if (!m_bln_is_converting)
        	{
        		tmrFileIndicator.Stop();
        		return;
        	}
        	
        	if (m_bln_next_file)
        	{
            	// An index equal to the item count means every row has been processed.
            	if (m_int_current_file_index == lstFileList.Items.Count)
            	{
            		m_int_current_file_index = -1;
            		m_bln_is_converting = false;
            		tmrFileIndicator.Stop();
            		tmrProgress.Stop();
            		
            		MessageBox.Show("Converting is finished.", "RenraTra");
					EnableControlsForConverting(false);
            		return;
            	}            	
            	
            	// Clears the duration, time and log offset for the new file, and writes 0% into
            	// its status cell.
            	InitVariables();            	
            	
				ListViewItem lvi = lstFileList.Items[m_int_current_file_index];

				m_str_cur_input_filename = lvi.SubItems[0].Text;
				m_str_cur_output_filename = lvi.SubItems[1].Text;

				// Any converter process still running is killed before another one is started.
				KillFFmpeg();
				
				bool bln_exist = File.Exists(m_str_cur_output_filename);

				// If an old output file cannot be removed, the row is marked X and skipped.
				// m_bln_next_file stays true, so the next tick moves on to the following item.
				if (bln_exist)
				{
            		DeleteFile(m_str_cur_output_filename);
            		bool bln_deleted = !File.Exists(m_str_cur_output_filename);

					if (!bln_deleted)
					{
						ShowProgress(-1);
						m_int_current_file_index++;
						return;
					}
				}
	            
				String str_cmd;
	            bool bln_audio_copy = false;
	            
	            // MP3 output gets the -acodec mp2 option. Every other format relies on the
	            // converter's defaults for the output extension.
	            if (Path.GetExtension(m_str_cur_output_filename).ToUpper() == ".MP3")
	            {
	            	bln_audio_copy = true;
	            }

				if (bln_audio_copy)
	            {
	            	// Both output streams are redirected into the log file, which is the only
	            	// channel the progress parsing reads.
	            	str_cmd = "\"" + m_str_current_directory + "\\\\" + m_str_ffmpeg_filename + "\" -i \"" + m_str_cur_input_filename + "\" -y -acodec mp2 \"" + m_str_cur_output_filename + "\" > \"" + m_str_log_file + "\" 2>&1";
	            	Console.WriteLine(str_cmd);
	            }
				else
				{
	            	str_cmd = "\"" + m_str_current_directory + "\\\\" + m_str_ffmpeg_filename + "\" -i \"" + m_str_cur_input_filename + "\" -y \"" + m_str_cur_output_filename + "\" > \"" + m_str_log_file + "\" 2>&1";
				}
	            
	            // Cleared before the thread starts, so later ticks of this timer do nothing until
	            // tmrProgress sets the flag again.
	            m_bln_next_file = false;

	            EnableControlsForConverting(true);
	            
				tmrProgress.Start();
				
            	// The command runs on a worker thread because RunBatchCommand blocks in
            	// WaitForExit.
            	m_thr_batch_file = new Thread(ThreadRunningBatch);
				m_thr_batch_file.Start(str_cmd);
            }
        }

        /// <summary>
        /// Updates the bar and the current row's status cell. A negative value marks the row X and
        /// shows 0. Values above 100 are clamped, so 130 shows as 100%.
        /// </summary>
        private void ShowProgress(int int_percentage)
        {
        	if (m_int_current_file_index < 0 || lstFileList.Items.Count == m_int_current_file_index)
        	{
        		prbStatus.Value = 0;
        		return;
        	}

			ListViewItem lviCur = lstFileList.Items[m_int_current_file_index];

        	if (int_percentage < 0)
            {
				prbStatus.Value = 0;
				lviCur.SubItems[2].Text = " X ";
				m_int_cur_percentage = 0;
            }
            else
            {
				m_int_cur_percentage = int_percentage > 100 ? 100 : int_percentage;
				prbStatus.Value = m_int_cur_percentage;

	            String str_percent = m_int_cur_percentage.ToString() + "%";

	            lviCur.SubItems[2].Text = str_percent;
	            prbStatus.CustomText = str_percent;
            }
        }

        /// <summary>
        /// Joins the folder and the input's file name, collapses doubled backslashes, then appends
        /// the extension. For example, C:\Out\ plus a.avi gives C:\Out\\a.avi, which collapses to
        /// C:\Out\a.avi, then becomes C:\Out\a.avi.mp4. An empty extension returns the name with no
        /// dot added.
        /// </summary>
        private String MakeToOutputFileName(String str_output_base_dir, String str_input_filename, String str_output_extension)
        {
        	String str_new_fname = str_output_base_dir + "\\" + Path.GetFileName(str_input_filename);
        	str_new_fname = str_new_fname.Replace("\\\\", "\\");
        	
        	if (str_output_extension.Length == 0)
        		return str_new_fname;
        	else
        		return str_new_fname + "." + str_output_extension;
		}

		private void RefreshOutputFileList()
		{
            String str_output_base_dir = txtOutputFolder.Text;
			String str_output_extension = cmbOutputFormat.Text.ToLower();

        	int    int_count = lstFileList.Items.Count;

			for (int i = 0; i < int_count; i++)
			{
				ListViewItem lviCur = lstFileList.Items[i];
				String str_cur_fname = lviCur.SubItems[1].Text;
				
				// Only the last extension of the current output name is stripped. For example,
				// a.avi.mp4 becomes a.avi, then a.avi.mp3 when MP3 is chosen. The input column is
				// not read.
				str_cur_fname = MakeToOutputFileName(str_output_base_dir, Path.GetFileNameWithoutExtension(str_cur_fname), str_output_extension);

				lviCur.SubItems[1].Text = str_cur_fname.Replace("\\\\", "\\");
			}
		}
		
		private bool IsExistItemInFileList(String str_input_filename)
		{
			int    int_count = lstFileList.Items.Count;

        	for (int i = 0; i < int_count; i++)
        	{
				ListViewItem lviCur = lstFileList.Items[i];
				String str_cur_fname = lviCur.SubItems[0].Text;

        		// Exact, case-sensitive string comparison against the input column.
        		if (str_cur_fname == str_input_filename)
        			return true;
        	}
        	
        	return false;
		}

        private void EnableControlsForConverting(bool bln_enable)
        {
			btnAddFiles.Enabled = !bln_enable;
	        btnRemoveFiles.Enabled = !bln_enable;
	        btnOutputFolderBrowse.Enabled = !bln_enable;
	        txtOutputFolder.Enabled = !bln_enable;
			cmbOutputFormat.Enabled = !bln_enable;
			btnConvert.Enabled = !bln_enable;
        	btnStop.Enabled = bln_enable;
		}

        /// <summary>
        /// Runs the command through cmd.exe /c and blocks until it exits. On Unix, the argument is
        /// rewritten in single quotes, with each embedded single quote written as '\''. Output is
        /// not redirected here, because the command string itself redirects to the log.
        /// </summary>
        private void RunBatchCommand(String str_command)
		{
	        Process proc = new Process();
	        proc.StartInfo.FileName = "cmd.exe";
	        proc.StartInfo.Arguments = "/c \"" + str_command + "\"";
	        if (Environment.OSVersion.Platform == PlatformID.Unix)
	        	proc.StartInfo.Arguments = "/c '" + str_command.Replace("'", "'\\''") + "'";
	        proc.StartInfo.CreateNoWindow = true;
	        proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
	        proc.StartInfo.RedirectStandardError = false;
	        proc.StartInfo.RedirectStandardOutput = false;
	        proc.StartInfo.UseShellExecute = false;
	        
	        proc.Start();
            
        	proc.WaitForExit();
        	proc.Close();
		}

        /// <summary>
        /// Reads the whole log and converts the HH:MM:SS after the first "Duration: " label into
        /// seconds; anything past those eight characters is ignored. For example, 00:03:05 gives
        /// (0*60+3)*60+5 = 185. It returns 0 when the label is missing or parsing throws.
        /// </summary>
        private int GetDurationInfo(String str_filename)
        {
        	int ret = 0;
        	FileStream fs = null;
        	try
        	{
				FileInfo fi = new FileInfo(str_filename);
				// FileShare.ReadWrite lets the log be read while the converter still has it open
				// for writing.
				fs = fi.Open (FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader text_read = new StreamReader(fs);

                String str_all = text_read.ReadToEnd();
                int    nIndex = str_all.IndexOf("Duration: ");
                // A label found at position 0 is handled the same as no label at all.
                if (nIndex <= 0)
                	return 0;
                
                String str_dur = str_all.Substring(nIndex + 10, 8);
                String[] parts = str_dur.Split(':');
                int h   = int.Parse(parts[0]);
                int min = int.Parse(parts[1]);
                int se  = int.Parse(parts[2]);

                ret = (h * 60 + min) * 60 + se;

                text_read.Close();
        	}
        	catch (System.Exception e)
        	{
                System.Console.WriteLine("Exception: " + e.Message);
        	}
        	finally
        	{
        		if (fs != null)
        			fs.Close();
        	}
        	
        	return ret;
        }
        
        /// <summary>
        /// Parses only the log text appended since the last call, taking the number between "time="
        /// and the following "bitrate=" on the last matching line, truncated to int. For
        /// "time=12.34 bitrate=", the start is 0+5 and the length is 11-0-6 = 5, giving "12.34",
        /// which becomes 12. It returns 0 when the file did not grow or no such line arrived.
        /// </summary>
        private int GetCurTimeInfo(String str_filename)
        {
        	int ret = 0;
        	FileStream fs = null;

			try
			{
	            FileInfo fi = new FileInfo(str_filename);
	            fs = fi.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

				long lng_filesize = fi.Length;
            	
            	if (m_lng_prev_filesize != lng_filesize)
            	{
            		// Seeking to the previous size skips lines already parsed. The stored offset
            		// advances even when no line matched.
            		fs.Seek(m_lng_prev_filesize, SeekOrigin.Begin);
		            StreamReader text_read = new StreamReader(fs);
		            
		            String str_each = text_read.ReadLine();
		            while (str_each != null)
		            {
						int nTimeIndex = str_each.IndexOf ("time="), nBitrateIndex = str_each.IndexOf ("bitrate=");

		                if (nTimeIndex < 0 || nBitrateIndex < 0)
		                    str_each = text_read.ReadLine();
		                else
		                {
		                	String str_value = str_each.Substring (nTimeIndex + 5, nBitrateIndex - nTimeIndex - 6);

		                    ret = (int)(Single.Parse(str_value, System.Globalization.CultureInfo.InvariantCulture));
		                    str_each = text_read.ReadLine();
		                }
		            }
		            
		            text_read.Close ();
		        }
		        
				m_lng_prev_filesize = lng_filesize;
		        
	            fs.Close();
            	// Once the worker thread has ended, the log is deleted after this final read.
            	// tmrProgress calls this before its own IsAlive check, so the last output is still
            	// parsed.
            	if (!m_thr_batch_file.IsAlive)
            		fi.Delete();
	        }
            catch (System.Exception e)
            {
                // Read or parse errors only go to the console, and the caller gets 0. tmrProgress
                // ignores that 0 because it only ever raises m_int_cur_times.
                System.Console.WriteLine("Exception: " + e.Message);
            }
            finally
            {
            	if (fs != null)
            		fs.Close();
            }
            
            return ret;
        }

        /// <summary>
        /// Errors such as a missing or locked file are swallowed. Callers that depend on the result
        /// check File.Exists afterwards.
        /// </summary>
        private void DeleteFile(String str_file_name)
        {
			try
			{
				File.Delete(str_file_name);
			}
            catch (System.Exception e)
            {
                System.Console.WriteLine("Exception: " + e.Message);
            }
        }

        private void KillFFmpeg()
        {
        	// Kills every process with the converter's image name, not only the one this form
        	// started.
        	RunBatchCommand("taskkill /F /IM \"" + m_str_ffmpeg_filename + "\"");
        }
        
        /// <summary>
        /// Thread entry point. The command string arrives as the object passed to Thread.Start.
        /// </summary>
        private void ThreadRunningBatch(Object obj)
		{
			RunBatchCommand((String)obj);
		}        
    }
}
