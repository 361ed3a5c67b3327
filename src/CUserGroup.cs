/*
 * Groups users under an ID and a name. CUserGroup writes the two strings as elements under a
 * UserGroup root and keeps its members in a CUserCollection. That collection wraps CollectionBase
 * and accepts only CUser instances.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	public class CUserCollection :  System.Collections.CollectionBase
	{
		public CUserCollection()
		{
		}

		public CUser this[int index]
		{
			get
			{	return (CUser)List[index];}
			set
			{List[index]=value;}
		}

		public int Add(CUser aUser)
		{
			return List.Add(aUser);
		}
			
		public int IndexOf(CUser  aUser)
		{
			return List.IndexOf(aUser);
		}
		
		public void Insert(int index, CUser aUser)
		{
			List.Insert(index,aUser);
		}

		public void Remove(int index)
		{
			List.RemoveAt(index);
		}

		public bool Contains(CUser aUser)
		{
			return List.Contains(aUser);
		}

		/// <summary>
		/// Runs before each add, insert and set. Null raises ArgumentNullException, and any type
		/// other than exactly CUser raises ArgumentException.
		/// </summary>
		protected override void OnValidate(Object aUser)
		{
			if (aUser == null)
			{
				throw new ArgumentNullException();
			}
			else if(aUser.GetType()!=Type.GetType("Obrefen.UAT.BusinessObjects.CUser"))
			{
				throw new ArgumentException();
			}
		}
	}
	
	[XmlRoot("UserGroup")]
	public class CUserGroup
	{
		private const string XML_SERIALIZE_NAME_GroupID = "GroupID";
		private const string XML_SERIALIZE_NAME_GroupName = "GroupName";
		
		/// <summary>
		/// Starts as an empty collection, so members can be added right after construction without
		/// a null check.
		/// </summary>
		public CUserCollection userCollection = new CUserCollection();

		/// <summary>
		/// Both strings start empty rather than null.
		/// </summary>
		private string m_groupID="";
		private string m_groupName="";

		public CUserGroup()
		{
		}

		[XmlElement(ElementName=XML_SERIALIZE_NAME_GroupID)]
		public string GroupID
		{
			get
			{	
				return m_groupID;
			}
			set
			{
				m_groupID=value;
			}
		}
		
		[XmlElement(ElementName=XML_SERIALIZE_NAME_GroupName)]
		public string GroupName
		{
			get
			{
				return m_groupName;
			}
			set
			{
				m_groupName=value;
			}
		}
	}
}
