/*
 * Pairs cipher parameters with a SecureRandom and creates the random source on the first getRandom
 * call when none was supplied.
 */
using SecureRandom = org.bouncycastle.security.SecureRandom;

namespace org.bouncycastle.crypto.parameters
{
	public class ParametersWithRandom : CipherParameters
	{
		private SecureRandom random;
		private CipherParameters parameters;

		public ParametersWithRandom(CipherParameters parameters, SecureRandom random)
		{
			this.random = random;
			this.parameters = parameters;
		}

		public ParametersWithRandom(CipherParameters parameters)
		{
			this.random = null;
			this.parameters = parameters;
		}

		public SecureRandom getRandom()
		{
			if (random == null)
			{
				// Created on the first call and cached, so every later call returns the same
				// instance.
				random = new SecureRandom();
			}
			
			return random;
		}

		public CipherParameters getParameters()
		{
			return this.parameters;
		}
	}
}
