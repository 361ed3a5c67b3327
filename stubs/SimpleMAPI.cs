// Stand-in for the Simple MAPI mail client (SimpleMAPI.SimpleMAPI). The mail client is a host
// program these machines lack, so this plain stand-in only lets CReportHelper's code run.
// MAPISendMail stands for the client's new-message window: it keeps each message it is handed in
// SentMessages. MAPIAddress stands for the address-book dialog: it hands back the recipients a
// caller has put into AddressBookPicks.
using System;
using System.Collections.Generic;
using System.IO;

namespace SimpleMAPI
{
	public class SimpleMAPI
	{
		public const int SUCCESS_SUCCESS = 0;
		public const int MAPI_E_ATTACHMENT_NOT_FOUND = 11;

		[Flags]
		public enum flSendMailOption
		{
			EditMessage = 1,
			NoLogonUI = 2,
			ForceResolveDialog = 4
		}

		[Flags]
		public enum flMAPIAddress
		{
			DialogOnly = 1
		}

		public struct MapiFileDesc
		{
			public int nPosition;
			public string szPathName;
		}

		public struct MapiRecipDesc
		{
			public int RecipClass;
			public string szName;
		}

		public class MapiMessage
		{
			public string szSubject;
			public int nFileCount;
			public MapiFileDesc[] lpFiles;
		}

		/// <summary>
		/// Messages handed to MAPISendMail, oldest first.
		/// </summary>
		public static readonly List<MapiMessage> SentMessages = new List<MapiMessage>();

		/// <summary>
		/// Recipients the address-book dialog gives back (RecipClass 1 To, 2 CC).
		/// </summary>
		public static readonly List<MapiRecipDesc> AddressBookPicks = new List<MapiRecipDesc>();

		public static int MAPISendMail(int session, int uiParam, MapiMessage message, flSendMailOption flags, int reserved)
		{
			for(int i = 0; i < message.nFileCount; i++)
			{
				if(File.Exists(message.lpFiles[i].szPathName) == false)
				{
					return MAPI_E_ATTACHMENT_NOT_FOUND;
				}
			}

			lock(SentMessages)
			{
				SentMessages.Add(message);
			}
			return SUCCESS_SUCCESS;
		}

		public static int MAPIAddress(int session, int uiParam, string caption, int nEditFields, string labels,
			int nRecips, MapiRecipDesc[] recips, flMAPIAddress flags, int reserved,
			out int nNewRecips, out MapiRecipDesc[] newRecips)
		{
			lock(AddressBookPicks)
			{
				newRecips = AddressBookPicks.ToArray();
			}
			nNewRecips = newRecips.Length;
			return SUCCESS_SUCCESS;
		}
	}
}
