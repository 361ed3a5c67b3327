/*
 * Exception carrying an error code and the underlying error text; CUILayoutCollection's Serialize
 * and DeSerialize throw it when any step fails.
 */
using System;

namespace Obrefen.UAT.BusinessObjects
{
	public class UATException : Exception
	{
		private enErrorCodes errorCode;
		private string systemMessage;

		#region Constructions
		public UATException()
		{
		}

		/// <summary>
		/// Neither argument is passed to the base Exception, so callers get the details from
		/// ErrorCode and SystemMessage.
		/// </summary>
		public UATException( enErrorCodes errorCode, string sysMsg)
		{
			this.errorCode = errorCode;
			this.systemMessage = sysMsg;
		}
		#endregion
	
		#region Public Properties

		public enErrorCodes ErrorCode
		{
			get { return errorCode; }
		}

		public string SystemMessage
		{
			get {return systemMessage;}
		}
		#endregion

	}
}
