using System;
using System.Collections;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// Summary description for CPrinterCollection.
	/// </summary>
	public class CPrinterCollection:CollectionBase
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public CPrinterCollection()
		{
			
		}

		/// <summary>
		/// Indexer to access the printers of the collection
		/// </summary>
		public CPrinter this[int index] 
		{ 
			get 
			{ 
				// Every stored item has passed OnValidate, so the cast always succeeds.
				return (CPrinter) this.List[index]; 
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
		/// <param name="aPrinter"></param>
		/// <returns></returns>
		public int Add(CPrinter aPrinter) 
		{
			return this.List.Add(aPrinter);
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="aPrinter"></param>
		/// <returns></returns>
		public int IndexOf(CPrinter aPrinter) 
		{
			return this.List.IndexOf(aPrinter);
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="index"></param>
		/// <param name="aPrinter"></param>
		public void Insert(int index, CPrinter aPrinter) 
		{
			this.List.Insert(index, aPrinter);
		}
		
		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="index"></param>
		public void Remove(int index) 
		{
			// An out-of-range index throws, unlike CConsumableCapacityCollection.Remove.
			this.List.RemoveAt(index);
		}

		/// <summary>
		/// Wrapper method to isolate object model consumers from changes
		/// </summary>
		/// <param name="aPrinter"></param>
		/// <returns></returns>
		public bool Contains(CPrinter aPrinter) 
		{
			return this.List.Contains(aPrinter);
		}
		
		/// <summary>
		/// For validation
		/// </summary>
		/// <param name="aPrinter"></param>
		protected override void OnValidate( Object aPrinter ) 
		{
			// Called by CollectionBase before items are added or replaced; nulls are refused.
			if (aPrinter == null)
				throw new System.ArgumentNullException();
			// The exact type has to match, so a subclass of CPrinter throws ArgumentException.
			if (aPrinter.GetType() != System.Type.GetType("Obrefen.UAT.BusinessObjects.CPrinter"))
				throw new System.ArgumentException();

			return;
		}


	}
}
