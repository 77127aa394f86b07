namespace com.zenrivex.api.transfer.plugin
{
	/// <summary> interface of a crypto plugin, instantiated by PluginManager from its class name.
	/// encrypt returns a stream that encrypts what is written to it into out_Renamed;
	/// decrypt returns a stream that decrypts what it reads from in_Renamed.
	/// </summary>
	public interface LCCryptoPluginInterface
	{
		System.Security.Cryptography.CryptoStream encrypt(System.IO.Stream in_Renamed, System.IO.Stream out_Renamed, System.String passPhrase);
		
		System.Security.Cryptography.CryptoStream decrypt(System.IO.Stream in_Renamed, System.IO.Stream out_Renamed, System.String passPhrase);
	}
}
