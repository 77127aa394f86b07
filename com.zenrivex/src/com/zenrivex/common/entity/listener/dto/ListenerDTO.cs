/*
 * Holds one listener record as plain get/set properties: ids, an ip and port kept as strings, a
 * session count, two flags and a status number. It is filled either through the full constructor
 * or property by property after the empty one, and ToString writes every field out for reading.
 */
namespace com.zenrivex.common.entity.listener.dto
{
	/// <summary> DTO class for ListenerEntity.</summary>
	public class ListenerDTO
	{
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// These are public static fields, not constants, holding 0 and 1; nothing in this class
		/// checks statusId against them.
		/// </summary>
		public static int DISABLED = 0;
		public static int ACTIVE = 1;
		
		private long listenerId;
		private int serverId;
		private string ip;
		/// <summary>
		/// The port is stored as text, so no numeric or range check happens here.
		/// </summary>
		private string port;
		private int activeSessions;
		private bool nextListener;
		private bool firewallSafe;
		private int statusId;
		
		/// <returns> Returns the listenerId.
		/// </returns>
		public virtual long ListenerId
		{
			get
			{
				return listenerId;
			}
			
			set
			{
				listenerId = value;
			}
			
		}
		/// <returns> Returns the serverId.
		/// </returns>
		public virtual int ServerId
		{
			get
			{
				return serverId;
			}
			
			set
			{
				serverId = value;
			}
			
		}
		/// <returns> Returns the ip.
		/// </returns>
		public virtual string Ip
		{
			get
			{
				return ip;
			}
			
			set
			{
				ip = value;
			}
			
		}
		/// <returns> Returns the port.
		/// </returns>
		public virtual string Port
		{
			get
			{
				return port;
			}
			
			set
			{
				port = value;
			}
			
		}
		/// <returns> Returns the activeSessions.
		/// </returns>
		public virtual int ActiveSessions
		{
			get
			{
				return activeSessions;
			}
			
			set
			{
				activeSessions = value;
			}
			
		}
		/// <returns> Returns the nextListener.
		/// </returns>
		public virtual bool NextListener
		{
			get
			{
				return nextListener;
			}
			
			set
			{
				nextListener = value;
			}
			
		}
		/// <returns> Returns the firewallSafe.
		/// </returns>
		public virtual bool FirewallSafe
		{
			get
			{
				return firewallSafe;
			}
			
			set
			{
				firewallSafe = value;
			}
			
		}
		/// <returns> Returns the statusId.
		/// </returns>
		public virtual int StatusId
		{
			get
			{
				return statusId;
			}
			
			set
			{
				statusId = value;
			}
			
		}
		
		public override string ToString()
		{
			// Each field goes on its own line as name=value, so the result starts with a newline;
			// a null ip or port concatenates as an empty string, so ip=null yields the line "ip=".
			string retStr = "\nlistenerId=" + listenerId;
			retStr += "\nserverId=" + serverId;
			retStr += "\nip=" + ip;
			retStr += "\nport=" + port;
			retStr += "\nactiveSessions=" + activeSessions;
			retStr += "\nnextListener=" + nextListener;
			retStr += "\nfirewallSafe=" + firewallSafe;
			// Only this last line adds a trailing newline.
			retStr += "\nstatusId=" + statusId + "\n";
			return retStr;
		}

        /// <summary>
        /// Arguments are stored as given, in declaration order, with no validation.
        /// </summary>
        public ListenerDTO(long listenerId, int serverId, string ip, string port, int activeSessions, bool nextListener, bool firewallSafe, int statusId)
        {
            this.listenerId = listenerId;
            this.serverId = serverId;
            this.ip = ip;
            this.port = port;
            this.activeSessions = activeSessions;
            this.nextListener = nextListener;
            this.firewallSafe = firewallSafe;
            this.statusId = statusId;
        }

        /// <summary>
        /// Leaves every field at its default: zero, false, or null for ip and port.
        /// </summary>
        public ListenerDTO()
        {

        }
	}
}
