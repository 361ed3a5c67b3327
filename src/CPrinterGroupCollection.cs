using System;
using System.Collections;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// Summary description for CPrinterGroupCollection.
	/// </summary>
	public class CPrinterGroupCollection : CollectionBase
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public CPrinterGroupCollection()
		{
	
		}

		/// <summary>
		/// Indexer to access the printer groups of the collection
		/// </summary>
		public CPrinterGroup this[int index] 
		{ 
			get 
			{ 
				// A wrong index throws ArgumentOutOfRangeException from the underlying list.
				return (CPrinterGroup) this.List[index]; 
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
		/// <param name="aPrinterGroup"></param>
		/// <returns></returns>
		public int Add(CPrinterGroup aPrinterGroup) 
		{
			// Returns the position the group was added at; OnValidate runs first and can throw.
			return this.List.Add(aPrinterGroup);
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="aPrinterGroup"></param>
		/// <returns></returns>
		public int IndexOf(CPrinterGroup aPrinterGroup) 
		{
			return this.List.IndexOf(aPrinterGroup);
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="index"></param>
		/// <param name="aPrinterGroup"></param>
		public void Insert(int index, CPrinterGroup aPrinterGroup) 
		{
			this.List.Insert(index, aPrinterGroup);
		}
		
		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="index"></param>
		public void Remove(int index) 
		{
			// Unlike the capacity collection, an out-of-range index throws here.
			this.List.RemoveAt(index);
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="aPrinterGroup"></param>
		/// <returns></returns>
		public bool Contains(CPrinterGroup aPrinterGroup) 
		{
			return this.List.Contains(aPrinterGroup);
		}
		
		/// <summary>
		/// For validation
		/// </summary>
		/// <param name="aPrinterGroup"></param>
		protected override void OnValidate( Object aPrinterGroup ) 
		{
			// CollectionBase calls this before every insert and set, so nulls never enter the
			// list.
			if (aPrinterGroup == null)
				throw new System.ArgumentNullException();
			// The exact type is compared, so subclasses of CPrinterGroup are rejected too.
			if (aPrinterGroup.GetType() != System.Type.GetType("Obrefen.UAT.BusinessObjects.CPrinterGroup"))
				throw new System.ArgumentException();

			return;
		}


	}
}
