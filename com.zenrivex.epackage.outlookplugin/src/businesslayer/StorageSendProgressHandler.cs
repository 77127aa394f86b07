/*
 * Shows a single package send's progress for the transfer library's send callbacks, writing a
 * percentage to an optional progress bar and status text to an optional list-view sub-item. The
 * package, file and packaging callbacks return 1 to cancel or 0 to continue, depending on a flag
 * set through setCancelled. startSendFile resets the bar and its high-water mark. sendFileStatus
 * then moves the bar only forward and holds it below 100, and endSendFile and endSendPackage set
 * it to 100. Every control change goes through UpdateUI.
 */
using System.Windows.Forms;


using com.zenrivex.api.transfer;
using com.zenrivex.api.transfer.dto;
using static com.commons.logger;

namespace com.zenrivex.epackage.outlookplugin.businesslayer
{
    public class StorageSendProgressHandler : LCSendHandler
    {
        /// <summary>
        /// Response codes returned to the transfer library from each callback.
        /// </summary>
        private const int RESPONSE_CANCEL = 1;
        private const int RESPONSE_CONTINUE = 0;

        private int totalPercentage;

       

        /// <summary>
        /// High-water mark for sendFileStatus, so the bar never moves backwards within a file; it
        /// is reset to 0 at the start and end of each file.
        /// </summary>
        private int lastTotalPercentageDone;
        private int lastPercentageDone;

      
        /// <summary>
        /// Read at the end of each send and packaging callback, so a cancel takes effect at the
        /// next callback the library makes.
        /// </summary>
        private bool cancelled = false;
        private ProgressBar prog = null;

        /// <summary>
        /// Stays null with the first two constructors, and then no status text is written.
        /// </summary>
        ListViewItem.ListViewSubItem objExSubItem;
        public StorageSendProgressHandler()
        {
            initialize();
        }
       
        /// <summary>
        /// Only the reference is stored, so later reassigning the caller's variable does not change
        /// the bar used here.
        /// </summary>
        public StorageSendProgressHandler(ref System.Windows.Forms.ProgressBar objProg)
        {
            prog = objProg;
            initialize();
        }

        public StorageSendProgressHandler(ref System.Windows.Forms.ProgressBar objProg, ref ListViewItem.ListViewSubItem objlstViewSubItem)
        {
            prog = objProg;
            objExSubItem = objlstViewSubItem;
            initialize();
        }



        /// <summary>
        /// Every constructor calls this, so a new handler starts at 0 with no cancel pending.
        /// </summary>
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

        /// <summary>
        /// With no bar, only the number is kept; the callers here pass only values from 0 to 100.
        /// </summary>
        public void setTotalProgress(int percent)
        {
          
            totalPercentage = percent;
            if (prog != null)
                UpdateUI(delegate { prog.Value = percent; });
        }

        /// <summary>
        /// The callbacks come on the transfer thread, while the bar and the status sub-item belong
        /// to the thread that shows them, so the update is posted there.
        /// </summary>
        private void UpdateUI(MethodInvoker update)
        {
            // With no bar, the delegate runs directly on the calling thread, and this also applies
            // to the sub-item updates.
            if (prog != null && prog.InvokeRequired)
                prog.BeginInvoke(update);
            else
                update();
        }

        public int startSendPackage(LCSendEventDTO lCSendEventDTO)
        {
            // Checks only for a cancel; the bar is not touched until a file starts.
            if (isCancelled())
                return RESPONSE_CANCEL;

            return RESPONSE_CONTINUE;
        }

        public int startSendFile(LCSendEventDTO lCSendEventDTO)
        {
            
            // Each file's progress starts again from an empty bar.
            setTotalProgress(0);

            lastTotalPercentageDone = 0;
            lastPercentageDone = 0;
            if (objExSubItem != null)
            {
                // For example, CurrentFile 2 and TotalFiles 5 give "Sending 2 of 5". The string is
                // built before posting, so the delegate uses a fixed value.
                string text = "Sending " + lCSendEventDTO.CurrentFile + " of " + lCSendEventDTO.TotalFiles;
                UpdateUI(delegate { objExSubItem.Text = text; });
            }

            // Cancel is checked after the UI updates, so the status text still appears when
            // stopping.
            if (isCancelled())
                return RESPONSE_CANCEL;

            return RESPONSE_CONTINUE;
        }

        public int sendFileStatus(LCSendEventDTO lcDTO)
        {
            long fileSize = lcDTO.LCSendFileDTO.FileSize;
          
            // Example: 512 of 2048 bytes gives 0.25 * 100 = 25; the int cast truncates, so 99.9
            // becomes 99.
            int percentageDone = (int)(((double)lcDTO.BytesRead / (double)fileSize) * 100);
            if ((percentageDone > lastTotalPercentageDone))
            {
                // A full 100 is set only by endSendFile, so the bar shows complete only when the
                // file ends.
                if (percentageDone >= 100)
                    percentageDone = 99;
                setTotalProgress(percentageDone);
                lastTotalPercentageDone = percentageDone;
            }

            if (isCancelled())
            {
                return RESPONSE_CANCEL;
            }
            return RESPONSE_CONTINUE;
        }

        public int endSendFile(LCSendEventDTO lCSendEventDTO)
        {
            
            setTotalProgress(100);
            // Lets sendFileStatus for the next file start climbing from 0.
            lastTotalPercentageDone = 0;

            if (isCancelled())
                return RESPONSE_CANCEL;

            return RESPONSE_CONTINUE;
        }

        public int endSendPackage(LCSendEventDTO lCSendEventDTO)
        {
            setTotalProgress(100);
            lastTotalPercentageDone = 0;
            if (objExSubItem != null)
            {
                // The text is written before the cancel check, so it appears even when this call
                // returns cancel.
                UpdateUI(delegate { objExSubItem.Text = "Successfully Sent"; });
            }

            if (isCancelled())
                return RESPONSE_CANCEL;

            return RESPONSE_CONTINUE;
        }

        public int startPackaging(LCSendEventDTO lCSendEventDTO)
        {
            // Starts the packaging high-water mark fresh for each packaging run.
            lastPercentageDone = 0;
            if (isCancelled())
                return RESPONSE_CANCEL;

            return RESPONSE_CONTINUE;
        }

        public int packagingStatus(LCSendEventDTO lCSendEventDTO)
        {
            long fileSize = lCSendEventDTO.LCSendFileDTO.FileSize;
            long packageBytesRead = lCSendEventDTO.PackagedBytesProcessed;
            // Same percentage formula as sendFileStatus, applied to PackagedBytesProcessed over
            // the file size; the mark only rises.
            int percentageDone = (int)(((double)packageBytesRead / (double)fileSize) * 100);
            if (percentageDone > lastPercentageDone)
            {
               
                lastPercentageDone = percentageDone;
            }

            if (isCancelled())
            {
                return RESPONSE_CANCEL;
            }
            return RESPONSE_CONTINUE;
        }

        public int endPackaging(LCSendEventDTO lCSendEventDTO)
        {
           


            // Only checks for a cancel.
            if (isCancelled())
                return RESPONSE_CANCEL;

            return RESPONSE_CONTINUE;
        }

        /// <summary>
        /// The CRC callbacks ignore the cancel flag and always return continue.
        /// </summary>
        public int tempFileCRCStatus(LCSendEventDTO lcSendEventDTO)
        {
            return RESPONSE_CONTINUE;
        }

        public int startTempFileCRC(LCSendEventDTO lcSendEventDTO)
        {
            return RESPONSE_CONTINUE;
        }

        public int endFileCRC(LCSendEventDTO lcSendEventDTO)
        {
            return RESPONSE_CONTINUE;
        }

        public int startFileCRC(LCSendEventDTO lcSendEventDTO)
        {
            return RESPONSE_CONTINUE;
        }

        public int fileCRCStatus(LCSendEventDTO lcSendEventDTO)
        {
            return RESPONSE_CONTINUE;
        }

        public int endTempFileCRC(LCSendEventDTO lcSendEventDTO)
        {
            return RESPONSE_CONTINUE;
        }
    }
}
