/*
 * Carries the result of an update check, with properties writable only inside the assembly.
 */
using System.Security.Cryptography;

namespace net.draleto.HUpdate
{
	public class UpdateInformation
	{
		public CheckUpdateStatus Status { get; internal set; }

		public string NewestVersion { get; internal set; }
		public string Description { get; internal set; }
		public string HiddenMessage { get; internal set; }
		public byte[] RawData { get; internal set; }

		internal UpdateInformation()
		{
			// The defaults mean no update; HiddenMessage and RawData stay null.
			Status = CheckUpdateStatus.NoUpdate;
			NewestVersion = "";
			Description = "";
		}
	}
}
