using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// Chart types.
	/// </summary>
	public enum enChartType
	{
		/// <summary>
		/// No chart type.
		/// </summary>
		NONE	= 0,
  
		/// <summary>
		/// Bar chart.
		/// </summary>
		BAR		= 1,
  
		/// <summary>
		/// Area Chart.
		/// </summary>
		AREA	= 2,
  
		/// <summary>
		/// Step chart.
		/// </summary>
		STEP	= 3,
  
		/// <summary>
		/// Pie chart.
		/// </summary>
		PIE		= 4,
  
		/// <summary>
		/// Stacked Bar-chart.
		/// </summary>
		BAR_STACKED	= 5,
  
		/// <summary>
		/// Stacked area chart.
		/// </summary>
		AREA_STACKED	= 6,
  
		/// <summary>
		/// Stacked step chart.
		/// </summary>
		STEP_STACKED	= 7
	}

	/// <summary>
	/// Collection of CNonSuppliesCost Element.
	/// </summary>
	public class CNonSuppliesCostCollection :System.Collections.CollectionBase
	{
  
		// constructor

		/// <summary>
		/// Empty constructor, provided to comply with the XmlSerializer class.
		/// </summary>
		public CNonSuppliesCostCollection()
		{
		}
  
		// indexer
		/// <summary>
		/// Indexer property to get/set a supplies cost entry in the collection.
		/// </summary>
		public CNonSuppliesCost this[int index]
		{
			get
			{
				// The cast always succeeds because OnValidate admits only CNonSuppliesCost items.
				return((CNonSuppliesCost)List[index]);
			}
			set
			{
				List[index] = value; 
			} 
		}
 
		// methods
		/// <summary>
		/// Method to add an entry to the collection.
		/// </summary>
		/// <param name="aNonSuppliesCost">
		/// Reference to the object to add.
		/// </param>
		/// <returns>
		/// Position of inserted element.
		/// </returns>
		public int Add(CNonSuppliesCost aNonSuppliesCost)
		{
			return List.Add(aNonSuppliesCost);
		} 

		/// <summary>
		/// Returns the index of the element in the collection.
		/// </summary>
		/// <param name="aNonSuppliesCost">
		/// Reference to the object to search.
		/// </param>
		/// <returns>
		/// Index of the element or -1 if element does not exist.
		/// </returns>
		public int IndexOf(CNonSuppliesCost aNonSuppliesCost)
		{
			return(List.IndexOf(aNonSuppliesCost));
		} 
   
		/// <summary>
		/// Method to add an entry to the collection.
		/// </summary>
		/// <param name="index">
		/// Position to put the element.
		/// </param>
		/// <param name="aNonSuppliesCost">
		/// Reference to the object to add.
		/// </param>
		public void Insert(int index, CNonSuppliesCost aNonSuppliesCost)
		{
			List.Insert(index, aNonSuppliesCost);
		} 
		
		/// <summary>
		/// Method to remove an entry from the collection.
		/// </summary>
		/// <param name="index">
		/// Position to remove the element.
		/// </param>
		public void Remove(int index)
		{
			List.RemoveAt(index);
		} 
   
		/// <summary>
		/// Method to check if an entry exists in the collection.
		/// </summary>
		/// <param name="aNonSuppliesCost">
		/// Reference to the object to search.
		/// </param>
		/// <returns>
		/// true		object exists in collection 
		/// false		object does not exist in collection
		/// </returns>
		public Boolean Contains(CNonSuppliesCost aNonSuppliesCost)
		{
			return(List.Contains(aNonSuppliesCost));
		} 
		
		/// <summary>
		/// Method that gets called when a collection-element is modified.
		/// </summary>
		/// <param name="aNonSuppliesCost">
		/// Reference to old value.
		/// </param>
		protected override void OnValidate(Object aNonSuppliesCost)
		{
			if(aNonSuppliesCost == null)
			{
				// Null entries are refused, so the indexer and serializer never see a null item.
				throw new System.ArgumentNullException();
			}

			// The exact type is compared, so a subclass of CNonSuppliesCost is refused as well.
			if(aNonSuppliesCost.GetType() != System.Type.GetType("Obrefen.UAT.BusinessObjects.CNonSuppliesCost"))
			{
				throw new System.ArgumentException();
			}
		}

		/// <summary>
		/// Serializes the complete collection to a XML file.
		/// </summary>
		/// <param name="fileName">
		/// Name of the file to serialize to.
		/// If file name is NULL, then serialization is done into a string 
		/// </param>
		/// <returns>
		/// NULL				if serialized to a file
		/// non-NULL			serialized Xml string
		/// </returns>
		public string Serialize(string fileName)
		{
			TextWriter wrt					= null;
			StringWriter strWriter			= null;
			try
			{
				XmlSerializer srlz				= new XmlSerializer(typeof(CNonSuppliesCostCollection));
				StringBuilder sb = null;
				// the coder can also specify the file name to store the xml data.
				if((fileName != null) && (fileName != ""))
				{
					// The lock is on this instance, so two threads saving the same collection to a
					// file do not interleave.
					lock(this)
					{
						wrt = new StreamWriter(fileName);
						srlz.Serialize(wrt, this);
						// close the file.
						wrt.Close();
					}
				}
				else
				{
					sb = new StringBuilder();
					strWriter = new StringWriter(sb);
					srlz.Serialize(strWriter, this);
					
					string buffer = strWriter.ToString();

					// close the file.
					strWriter.Close();
					return(buffer);  
				}
				// A null result means the data went to the file; only the in-memory path returns
				// the XML string.
				return null;
			}
			catch (Exception excp)
			{
				if(wrt != null)
				{
					wrt.Close();
				}

				if(strWriter != null)
				{
					strWriter.Close();
				}

				// Every failure, file and XML errors alike, is rethrown as a UATException carrying
				// SERIALIZATION_FAILED and the original message.
				throw new UATException(enErrorCodes.SERIALIZATION_FAILED, excp.Message);
			}
		}

		/// <summary>
		/// DeSerializes the collection from an XML file.
		/// </summary>
		/// <param name="str">
		/// Name of the file to serialize from, if isFile is true, else buffer contents to DeSerialize.
		/// If name is NULL, then null is returned.
		/// </param>
		/// <param name="isFile">
		/// TRUE - if str is the file name (default)
		/// FALSE- if str is the buffer contents.
		/// </param>
		/// <returns>
		/// NULL				Failed to de-serialize 
		/// non-NULL			Reference to CNonSuppliesCostCollection
		/// </returns>
		public static CNonSuppliesCostCollection DeSerialize(string str, bool isFile)
		{		
			// Null or empty input returns null instead of throwing, so callers must check for
			// null.
			if((str == null) ||  (str == ""))
			{
				return null;
			}

			XmlTextReader rdr				= null;
			StringReader strReader			= null;
			
			try
			{
				XmlSerializer srlz				= new XmlSerializer(typeof(CNonSuppliesCostCollection));
				// read from into the object.
				CNonSuppliesCostCollection obj	= null;
				// the coder can also specify the file name to deserialize the xml data.
				if((isFile == true) &&
					(str != null) &&
					(str != ""))
				{
					// The lock is on the type, so concurrent file reads through this method are
					// serialized across all instances.
					lock(typeof(CNonSuppliesCostCollection))
					{
						rdr = new XmlTextReader(str);
						// A null resolver keeps the file from pulling in external resources.
						rdr.XmlResolver = null;
						obj = (CNonSuppliesCostCollection)srlz.Deserialize(rdr);
						// close the file.
						rdr.Close();
					}
				}
				else
				{
					// With isFile false the string itself is parsed as XML.
					strReader = new StringReader(str);
					obj = (CNonSuppliesCostCollection)srlz.Deserialize(strReader);
					// close the file.
					strReader.Close();
				}

				return(obj);
			}
			catch (Exception excp)
			{
				if(rdr != null)
				{
					rdr.Close();
				}
				if(strReader != null)
				{
					strReader.Close();
				}

				// Every failure is rethrown as a UATException carrying DESERIALIZATION_FAILED and
				// the original message.
				throw new UATException(enErrorCodes.DESERIALIZATION_FAILED, excp.Message);
			}
		}
	}  //end of class CNonSuppliesCostCollection
} //end of namespace Obrefen.UAT.BusinessObjects
