using System;
using System.Collections;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// Summary description for CUserGroupCollection.
	/// </summary>
	public class CUserGroupCollection : CollectionBase
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public CUserGroupCollection()
		{
	
		}

		/// <summary>
		/// Indexer to access the user groups of the collection
		/// </summary>
		public CUserGroup this[int index] 
		{ 
			get 
			{ 
				// The cast cannot fail, because OnValidate only admits CUserGroup.
				return (CUserGroup) this.List[index]; 
			} 

			// Doesn't make sense but needed for future in case framework changes.
			set 
			{ 
				this.List[index] = value; 
			} 
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="aUserGroup"></param>
		/// <returns></returns>
		public int Add(CUserGroup aUserGroup) 
		{
			return this.List.Add(aUserGroup);
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="aUserGroup"></param>
		/// <returns></returns>
		public int IndexOf(CUserGroup aUserGroup) 
		{
			return this.List.IndexOf(aUserGroup);
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="index"></param>
		/// <param name="aUserGroup"></param>
		public void Insert(int index, CUserGroup aUserGroup) 
		{
			this.List.Insert(index, aUserGroup);
		}
		
		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="index"></param>
		public void Remove(int index) 
		{
			// An out-of-range index throws ArgumentOutOfRangeException.
			this.List.RemoveAt(index);
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="aUserGroup"></param>
		/// <returns></returns>
		public bool Contains(CUserGroup aUserGroup) 
		{
			return this.List.Contains(aUserGroup);
		}
		
		/// <summary>
		/// For validation
		/// </summary>
		/// <param name="aUserGroup"></param>
		protected override void OnValidate( Object aUserGroup ) 
		{
			// Runs before every add, insert and set, so the list never holds null.
			if (aUserGroup == null)
				throw new System.ArgumentNullException();
			// Type.GetType with a name that has no assembly qualification only finds CUserGroup
			// while it is in this same assembly.
			if (aUserGroup.GetType() != System.Type.GetType("Obrefen.UAT.BusinessObjects.CUserGroup"))
				throw new System.ArgumentException();

			return;
		}


	}
}
