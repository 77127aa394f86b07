using System.Windows.Forms;
using com.zenrivex.api.transfer;
using com.zenrivex.api.transfer.dto;
using com.zenrivex.epackage.outlookplugin.ui.resources;
using com.zenrivex.epackage.outlookplugin.ui.forms;

namespace com.zenrivex.epackage.outlookplugin.businesslayer
{
	/// <summary>
	/// Receive callbacks for a transfer; every callback returns 0 to continue or 1 to cancel, and
	/// overwriteFile may also return 2 to rename.
	/// </summary>
	internal class ReceivePackageHandler : LCRecvHandler
	{
		/// <summary>
		/// These values are the protocol with the transfer library and must not be renumbered.
		/// </summary>
		private const int RESPONSE_CANCEL = 1;
		private const int RESPONSE_CONTINUE = 0;
		private const int RESPONSE_RENAME = 2;

		private int totalPercent;
		
		private int lastPercentDone;
		private int lastTotalPercentDone;

		private ProgressBar objrece ;
		private ListViewItem.ListViewSubItem objExSubItem;
		private bool cancelled = false;
		/// <summary>
		/// Owner window for the overwrite prompt; null when the shorter constructors are used.
		/// </summary>
		Form frm = null;
		public ReceivePackageHandler()
		{
			initialize();
		}

		public ReceivePackageHandler(ref ProgressBar obj)
		{	
			objrece=obj;
			initialize();
		}

		public ReceivePackageHandler(ref ProgressBar obj,ref ListViewItem.ListViewSubItem objExlistViewItem,Form objfrm)
		{
			objrece=obj;
			objExSubItem = objExlistViewItem;
			frm=objfrm;
			initialize();
		}

		public void initialize()
		{
			setTotalProgress(0);
			cancelled = false;
		}

		public void setCancelled(bool flag)
		{
			cancelled = flag;
		}
		
		public bool isCancelled()
		{
			return cancelled;
		}

		public void setTotalProgress(int percent)
		{
			totalPercent = percent;
			// The progress bar is optional; without one only the stored percent changes.
			if(objrece != null)
				UpdateUI(delegate { objrece.Value = percent; });
		}

		/// <summary>
		/// The callbacks come on the transfer thread, while the bar and the status sub-item belong
		/// to the thread that shows them, so the update is posted there.
		/// </summary>
		private void UpdateUI(MethodInvoker update)
		{
			if(objrece != null && objrece.InvokeRequired)
				objrece.BeginInvoke(update);
			else
				update();
		}

		
		/// <summary>
		/// Resets the progress at the start of receiving a package.
		/// </summary>
		/// <param name="lCRecvEventDTO">LCRecvEventDTO</param>
		/// <returns>returns 1 if cancelled; otherwise 0</returns>
		public int startReceivePackage(LCRecvEventDTO lCRecvEventDTO)
		{
			setTotalProgress(0);
			lastTotalPercentDone = 0;
			lastPercentDone = 0;
			if(isCancelled())
			return RESPONSE_CANCEL;
			return RESPONSE_CONTINUE;
		}


		/// <summary>
		/// Shows which file is currently being received and resets the progress bar.
		/// </summary>
		/// <param name="lCRecvEventDTO">LCRecvEventDTO</param>
		/// <returns>returns 1 if cancelled; otherwise 0</returns>
		public int startReceiveFile(LCRecvEventDTO lCRecvEventDTO)
		{

			if(objExSubItem!=null)
			{
				string text = "Receiving "+ lCRecvEventDTO.CurrentFile + " of "+ lCRecvEventDTO.TotalFiles;
				UpdateUI(delegate { objExSubItem.Text = text; });
			}
			lastPercentDone = 0;
			lastTotalPercentDone = 0;
			
			setTotalProgress(0);
			if(isCancelled())
			return RESPONSE_CANCEL;
			return RESPONSE_CONTINUE;
		}
	

		/// <summary>
		/// Updates the progress bar for the file currently being downloaded.
		/// </summary>
		/// <param name="lcDTO">LCRecvEventDTO</param>
		/// <returns>returns 1 if cancelled; otherwise 0</returns>
		public int receiveFileStatus(LCRecvEventDTO lcDTO)
		{
			long totalBytes = lcDTO.LCRecvFileDTO.FileSize;
			// Example: 2,500 of 10,000 bytes gives 25. A FileSize of zero yields NaN or infinity
			// before the cast.
			int totalpercent = (int)(( lcDTO.BytesRead/(double) totalBytes)*100);

			// Progress only moves forward, so out-of-order or repeated reports never make the bar
			// go back.
			if(totalpercent > lastTotalPercentDone)
			{

				// Capped at 99 so that only endReceiveFile shows 100.
				if(totalpercent>=100)
					totalpercent=99;
				setTotalProgress(totalpercent);
				lastTotalPercentDone = totalpercent;
			}			
			if(isCancelled())
			return RESPONSE_CANCEL;
			return RESPONSE_CONTINUE;
		}

		/// <summary>
		/// Method to indicate that the data had been downloaded successfully.
		/// </summary>
		/// <param name="lCRecvEventDTO">LCRecvEventDTO</param>
		/// <returns>returns 1 if cancelled; otherwise 0</returns>
		public int endReceiveFile(LCRecvEventDTO lCRecvEventDTO)
		{
			setTotalProgress(100);
			// Reset so the next file's progress is accepted from zero.
			lastTotalPercentDone = 0;

			if(isCancelled())
			return RESPONSE_CANCEL;
			return RESPONSE_CONTINUE;		
		}


		/// <summary>
		/// The overall progress bar indicates that the data transfer is over.
		/// </summary>
		/// <param name="lCRecvEventDTO">LCRecvEventDTO</param>
		/// <returns>returns 1 if cancelled; otherwise 0</returns>
		public int endReceivePackage(LCRecvEventDTO lCRecvEventDTO)
		{
			setTotalProgress(100);
			lastTotalPercentDone = 0;
			if(objExSubItem!=null)
			{
				UpdateUI(delegate { objExSubItem.Text="Successfully Received"; });
			}
			if(isCancelled())
			return RESPONSE_CANCEL;
			return RESPONSE_CONTINUE;		
		}

		
		/// <summary>
		/// Indicates the start of unpackaging.
		/// </summary>
		/// <param name="lCRecvEventDTO">LCRecvEventDTO</param>
		/// <returns>returns 1 if cancelled; otherwise 0</returns>
		public int startUnpackaging(LCRecvEventDTO lCRecvEventDTO)
		{
			lastPercentDone = 0;
			if(isCancelled())
			return RESPONSE_CANCEL;
			return RESPONSE_CONTINUE;
		}


		/// <summary>
		/// Tracks the status of unpackaging the files.
		/// </summary>
		/// <param name="lCRecvEventDTO">LCRecvEventDTO</param>
		/// <returns>returns 1 if cancelled; otherwise 0</returns>
		public int unpackagingStatus(LCRecvEventDTO lCRecvEventDTO)
		{
			long totalBytes = lCRecvEventDTO.LCRecvFileDTO.FileSize;
			long bytesProcessed = lCRecvEventDTO.UnpackagingBytesProcessed;
			int percent = (int)((bytesProcessed/(double) totalBytes )*100);

			// Unpackaging percent is tracked but not shown on the progress bar.
			if(percent > lastPercentDone)
			{
				
				lastPercentDone = percent;
			}
			
			if(isCancelled())
			return RESPONSE_CANCEL;
			return RESPONSE_CONTINUE;
		}


		/// <summary>
		/// Indicates the end of unpackaging.
		/// </summary>
		/// <param name="lCRecvEventDTO">LCRecvEventDTO</param>
		/// <returns>returns 1 if cancelled; otherwise 0</returns>
		public int endUnpackaging(LCRecvEventDTO lCRecvEventDTO)
		{	
			if(isCancelled())
				return RESPONSE_CANCEL;
			return RESPONSE_CONTINUE;
		}


		/// <summary>
		/// Asks the user what to do when the file being downloaded already exists
		/// in the same directory.
		/// </summary>
		/// <param name="lCRecvEventDTO">LCRecvEventDTO</param>
		/// <returns>returns 0 to overwrite, 2 to rename, 1 to cancel.</returns>
		public int overwriteFile(LCRecvEventDTO lCRecvEventDTO)
		{
			string r;
			string s;
			string t;

			r = globalizedstring.GetUIString("ZENRIVEX_OVERWRITE_MSG1") + " " + lCRecvEventDTO.LCRecvFileDTO.ClientFile.Name + " " + globalizedstring.GetUIString("ZENRIVEX_OVERWRITE_MSG2");
s = lCRecvEventDTO.LCRecvFileDTO.ClientFile.DirectoryName;
t = globalizedstring.GetUIString("ZENRIVEX_OVERWRITE_MSG3");
			
			frmFileAlreadyExist frmalready = new frmFileAlreadyExist(r,s,t,lCRecvEventDTO.LCRecvFileDTO.ClientFile.Name);
			frmalready.TopLevel = true;
			frmalready.ShowDialog(frm);

			// The form's choice values differ from the response codes: 0 overwrite, 1 rename, 2
			// cancel.
			if(frmalready.choice == 0)
			{
				return RESPONSE_CONTINUE;
			}
			else if (frmalready.choice == 1)
			{
				// The new name is written back into the file DTO so the transfer library receives
				// under it.
				lCRecvEventDTO.LCRecvFileDTO.FileName=frmalready.GetNewFile;
				return RESPONSE_RENAME;
			}
			else if (frmalready.choice == 2)
			{
				return RESPONSE_CANCEL;
			}
			
			// Reached only when the form returned an unrecognised choice.
			if(isCancelled())
				return RESPONSE_CANCEL;
			return RESPONSE_CONTINUE;
		}

		public int tempFileCRCStatus(LCRecvEventDTO lcRecvEventDTO) 
		{
			return RESPONSE_CONTINUE;
		}

		public int startTempFileCRC(LCRecvEventDTO lcRecvEventDTO) 
		{
			return RESPONSE_CONTINUE;
		}

		public int endFileCRC(LCRecvEventDTO lcRecvEventDTO) 
		{
			return RESPONSE_CONTINUE;
		}

		public int startFileCRC(LCRecvEventDTO lcRecvEventDTO) 
		{
			return RESPONSE_CONTINUE;
		}

		public int fileCRCStatus(LCRecvEventDTO lcRecvEventDTO)
		{
			return RESPONSE_CONTINUE;
		}

		public int endTempFileCRC(LCRecvEventDTO lcRecvEventDTO)
		{
			return RESPONSE_CONTINUE;
		}

		

	}
}
