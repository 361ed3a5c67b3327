using System;
using System.Collections;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// Summary description for CConsumableCapacityCollection.
	/// One more class for maintaining consumables database
	/// </summary>
	public class CConsumableCapacityCollection : CollectionBase
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public CConsumableCapacityCollection()
		{
			
		}

		/// <summary>
		/// Indexer to access the consumable capacities of the collection
		/// </summary>
		public CConsumableCapacity this[int index] 
		{ 
			get 
			{ 
				return (CConsumableCapacity) this.List[index]; 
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
		/// <param name="aCapacity"></param>
		/// <returns></returns>
		public int Add(CConsumableCapacity aCapacity) 
		{
			return this.List.Add(aCapacity);
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="aCapacity"></param>
		/// <returns></returns>
		public int IndexOf(CConsumableCapacity aCapacity) 
		{
			// Lookup uses Equals, which is reference equality unless CConsumableCapacity overrides
			// it.
			return this.List.IndexOf(aCapacity);
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="index"></param>
		/// <param name="aCapacity"></param>
		public void Insert(int index, CConsumableCapacity aCapacity) 
		{
			// No OnValidate override exists here, so nulls and other object types are accepted.
			this.List.Insert(index, aCapacity);
		}
		
		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="index"></param>
		public void Remove(int index) 
		{
			// An out-of-range index is ignored silently instead of throwing.
			if (index < 0 || index >= this.Count)
			{
				return;
			}
			this.List.RemoveAt(index);
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="aCapacity"></param>
		/// <returns></returns>
		public bool Contains(CConsumableCapacity aCapacity) 
		{
			return this.List.Contains(aCapacity);
		}

		
	}
}
