using System;
using Galdevia.Sbcc.EventLogging;
using comm;
using data.basictypes;
using data.enums;

namespace data.objects
{
	/// <summary>
	/// The optional applications processor of a module, embedded in Module. It carries no field
	/// the client reads: any field received is reported as unknown, as other objects do.
	/// </summary>
	[Serializable]
	public class ApplicationsProcessor : DataObject
	{
		public ApplicationsProcessor()
		{
		}

		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			TraceLogger.LogWarning("Unknwon field: " + field);
			throw new SSACommException(SSACommException.DECODING_ERROR);
		}
	}
}
