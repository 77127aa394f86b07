using com.zenrivex.api.transfer;
using com.zenrivex.api.transfer.dto;
using packagedata = com.zenrivex.epackage.outlookplugin.businesslayer.objects.packagemanager.packagedata;
using com.zenrivex.epackage.outlookplugin.ui.forms;
using com.zenrivex.epackage.outlookplugin.ui.resources;

namespace com.zenrivex.epackage.outlookplugin.businesslayer
{
	/// <summary>
	/// Summary description for sendProgressHandler.
	/// </summary>
	public class sendprogresshandler : LCSendHandler
	{
		#region private constant

		/// <summary>
		/// Every callback returns one of these two codes to the transfer library; RESPONSE_CANCEL
		/// asks it to stop the send.
		/// </summary>
		private const int RESPONSE_CANCEL = 1;
		private const int RESPONSE_CONTINUE = 0;
		#endregion

		#region private member variables

		/// <summary>
		/// Set from outside through setCancelled and checked by each callback, so a cancel takes
		/// effect at the next progress event rather than immediately.
		/// </summary>
		private bool cancelled = false;
		/// <summary>
		/// Mirrored into objPackageData.progressPercentage by setTotalProgress, so both always hold
		/// the same value.
		/// </summary>
		private int totalPercent;
		/// <summary>
		/// Throttle mark for packaging progress, reset to 0 at the start of each file and each
		/// packaging pass.
		/// </summary>
		private int lastPercentDone;
		/// <summary>
		/// Throttle mark for upload progress; only a higher whole percent moves the bar, and it is
		/// reset to 0 when a file starts or ends.
		/// </summary>
		private int lastTotalPercentDone;
		private formprogress frmProgress ;
		private sendpackage sendPackage;
		private packagedata objPackageData = null;
		#endregion

		#region constructor
		/// <summary>
		/// The package data must not be null, because initialize writes its progress at once.
		/// </summary>
		public sendprogresshandler(packagedata obj)
		{
			objPackageData = obj;
			initialize();
        }
		#endregion

		#region public method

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
			objPackageData.progressPercentage = totalPercent;
		}
		#endregion

		#region override methods

		/// <summary>
		/// Called when sending a package is about to begin
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int startSendPackage(LCSendEventDTO lCSendEventDTO)
		{
			if (isCancelled())
			{
				return RESPONSE_CANCEL;
			}

			return RESPONSE_CONTINUE; 
		}

		/// <summary>
		/// Called when sending a file is about to begin
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int startSendFile(LCSendEventDTO lCSendEventDTO)
		{		
			// Reset the total bar to 0	
			setTotalProgress(0);
			lastTotalPercentDone = 0;

			// reset the internal progress bar to 0
			lastPercentDone = 0;			
			
			// The status text reads like "<localized text> File 2 of 5", built from the event's
			// file counters.
			objPackageData.status =  	globalizedstring.GetUIString("ZENRIVEX_SEND_MSG") + " File " + lCSendEventDTO.CurrentFile + " of " + lCSendEventDTO.TotalFiles;

			if (isCancelled())
			{
				return RESPONSE_CANCEL;
			}

			return RESPONSE_CONTINUE; 
		}

		/// <summary> 
        /// Display the bytes read as a percent of the total file size. 
        /// In this sample, we are throttling the updates to the UI control based
		/// on whether the percent done value has incremented by a full percent. 
		/// 
        /// This prevents the app from slowing down because of attempted updates to the UI.
        /// </summary>
        /// <param name="LCSendEventDTO"></param>
		public int sendFileStatus(LCSendEventDTO lcDTO)
		{			
			// Get the file size
			long fileSize = lcDTO.LCSendFileDTO.FileSize;

			// Calculate the percent done: bytes read divided by file size.
			// Multiply by 100 to get a whole percent number.
			int percentDone = (int)(((double)lcDTO.BytesRead / (double)fileSize) * 100);

			// Only update the UI control if the percent done has 
			// changed by a percentage point
			if (percentDone > lastTotalPercentDone)
			{
				// Capped at 99 so that 100 appears only once endSendFile confirms the file has
				// finished; for example 1000 of 1000 bytes read still shows 99.
				if(percentDone >= 100)
					percentDone = 99;
				// Update the display
				setTotalProgress(percentDone);
				// A zero FileSize makes the division give infinity or NaN, and the int cast of
				// that is undefined, so that case is not guarded here.
				lastTotalPercentDone = percentDone;
			}

			if (isCancelled())
			{
				return RESPONSE_CANCEL;
			}

			return RESPONSE_CONTINUE; 
		}

		/// <summary>
		/// Called when sending a file has completed.  Set the progress to 100% and
		/// if this is the last file to send, set the status to complete
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int endSendFile(LCSendEventDTO lCSendEventDTO)
		{
			// Always make sure the percentages are complete
			setTotalProgress(100);
			// Cleared so the next file's upload throttle starts again from 0.
			lastTotalPercentDone = 0;			

			if (isCancelled())
			{
				return RESPONSE_CANCEL;
			}

			return RESPONSE_CONTINUE; 
		}
		
		/// <summary>
		/// Called when sending the whole package has completed.  This sets the status message in the ui to completed.
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int endSendPackage(LCSendEventDTO lCSendEventDTO)
		{
			// Always make sure the percentages are complete
			setTotalProgress(100);
			lastTotalPercentDone = 0;
			
			// This sets strFileNumber, not status, so the per-file status text stays as it was.
			objPackageData.strFileNumber = globalizedstring.GetUIString("ZENRIVEX_COMPLETED_TEXT");

			if (isCancelled())
			{	
				return RESPONSE_CANCEL;
			}

			return RESPONSE_CONTINUE; 
		}

		/// <summary>
		/// Called when the file has started to be encrypted and compressed before sending.
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int startPackaging(LCSendEventDTO lCSendEventDTO)
		{
			lastPercentDone = 0;
			
			if (isCancelled())
			{
				return RESPONSE_CANCEL;
			}

			return RESPONSE_CONTINUE; 
		}

		/// <summary>
		/// Called while the file is being encrypted and compressed before sending.  This is
		/// calculated based on the local file size and the number of bytes encrypted and compressed.
		/// 
        /// In this sample, we are throttling the updates to the UI control based
		/// on whether the percent done value has incremented by a full percent. 
		/// 
        /// This prevents the app from slowing down because of attempted updates to the UI.	
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int packagingStatus(LCSendEventDTO lCSendEventDTO)
		{
			// Get the file total size
            long fileSize = lCSendEventDTO.LCSendFileDTO.FileSize;

            // Bytes encrypted as percent of file size.
            long bencSize = lCSendEventDTO.PackagedBytesProcessed;
            // Calculate the percent done: bytes encrypted divided by file size.
            // Multiply by 100 to get a whole percent number.
            int percentDone = (int)(((double)bencSize / (double)fileSize) * 100);

            // Only update the UI control if the percent done has 
            // changed by a percentage point
            if (percentDone > lastPercentDone)
            {
	            // Only the throttle mark is advanced; nothing shown to the user is updated while
	            // packaging.
	            lastPercentDone = percentDone;
            }

			if (isCancelled())
			{
				return RESPONSE_CANCEL;
			}

			return RESPONSE_CONTINUE; 
		}
		
	
		
		/// <summary>
		/// Called when the file is done being encrypted and compressed before sending.
		/// Set the progress accordingly.
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int endPackaging(LCSendEventDTO lCSendEventDTO)
		{			

			if (isCancelled())
			{
				return RESPONSE_CANCEL;
			}

			return RESPONSE_CONTINUE; 
		}

		
		#region CRC related methods

		/// <summary>
		/// Called when the crc for a temp file has completed.
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int tempFileCRCStatus(LCSendEventDTO lcSendEventDTO)
		{
			// The CRC callbacks report no progress and never cancel, even when cancelled is set.
			return RESPONSE_CONTINUE; 
		}

		/// <summary>
		/// Called when the crc for a temp file has started.
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int startTempFileCRC(LCSendEventDTO lcSendEventDTO)
		{
			return RESPONSE_CONTINUE; 
		}

		/// <summary>
		/// Called when the crc for a file has completed.
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int endFileCRC(LCSendEventDTO lcSendEventDTO)
		{			
			return RESPONSE_CONTINUE; 
		}

		/// <summary>
		/// Called when the crc for a file has started.
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int startFileCRC(LCSendEventDTO lcSendEventDTO)
		{			
			return RESPONSE_CONTINUE; 
		}

		/// <summary>
		/// Called during the crc checking of a file.
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int fileCRCStatus(LCSendEventDTO lcSendEventDTO)
		{
			return RESPONSE_CONTINUE; 
		}
		/// <summary>
		/// Called when the crc for a temp file has completed.
		/// </summary>
		/// <param name="LCSendEventDTO"></param>
		public int endTempFileCRC(LCSendEventDTO lcSendEventDTO)
		{			  
			return RESPONSE_CONTINUE; 
		}
		#endregion

		#endregion override methods
	}
}
