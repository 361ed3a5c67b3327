/*
 * A typed list of CUsageRecord objects that can be saved as XML and loaded again. Records go in
 * through Add, Insert or the indexer, and each must pass OnValidate's exact-type check. Serialize
 * writes all of them through XmlSerializer to a file or to a returned string. The static
 * DeSerialize reverses this from a file path or from XML text, reads both through an XmlTextReader
 * with its resolver cleared, and reports every failure as a UATException.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects 
{
    /// <summary>
    /// Summary description for CUsageRecordCollection.
    /// </summary>
    ///
    public class CUsageRecordCollection: System.Collections.CollectionBase
    {
        /// <summary>
        /// 
        /// </summary>
        public CUsageRecordCollection()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public CUsageRecord this[int index]
        { 
            get 
            {
                return (CUsageRecord)List[index];
            }
            set 
            {
                List[index] = value;
            }
        } // this[]

        /// <summary>
        /// 
        /// </summary>
        public int Add(CUsageRecord aUsageRecord) 
        {
            return List.Add(aUsageRecord);
        } // Add()
  
        /// <summary>
        /// 
        /// </summary>
        public int IndexOf(CUsageRecord aUsageRecord) 
        {
            // Finds the record by Equals. CUsageRecord does not override Equals, so this is
            // reference equality, and a copy with identical values returns -1.
            return List.IndexOf(aUsageRecord);
        } // IndexOf()

        /// <summary>
        /// 
        /// </summary>
        public void Insert(int index, CUsageRecord aUsageRecord) 
        {
            List.Insert(index, aUsageRecord);
        } // Insert
  
        /// <summary>
        /// 
        /// </summary>
        public void Remove(int index) 
        {
            // Throws ArgumentOutOfRangeException for an index outside 0..Count-1, unlike
            // ReportScheduleCollection.Remove, which ignores such an index.
            List.RemoveAt(index);
        } // Remove
  
        /// <summary>
        /// 
        /// </summary>
        public bool Contains(CUsageRecord aUsageRecord) 
        {
            return List.Contains(aUsageRecord);
        } // Contains

        /// <summary>
        /// 
        /// </summary>
        protected override void OnValidate(Object aUsageRecord) 
        {
            // Null is refused with ArgumentNullException. Only an exact CUsageRecord passes, so a
            // subclass instance gets ArgumentException.
            if (aUsageRecord == null)
            {
                throw new ArgumentNullException();
            }

            if (aUsageRecord.GetType() != Type.GetType("Obrefen.UAT.BusinessObjects.CUsageRecord"))
            {
                throw new ArgumentException();
            }
        } // Validate

        // http://msdn.microsoft.com/library/default.asp?url=/library/en-us/vbcon/html/vbconxmlserialization.asp
        public string Serialize(string fileName)
        {
            System.IO.TextWriter writer = null;
            System.IO.StringWriter sWriter = null;

            try
            {
                // Follows the same flow as the other Serialize methods: it returns null after
                // overwriting fileName under a lock on this instance, or returns the XML text when
                // fileName is null or empty.
                XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(CUsageRecordCollection));
                
                if (fileName != null && fileName != "")
                {
                    lock (this)
                    {
                        writer = new System.IO.StreamWriter(fileName);
                        ser.Serialize(writer, this);
                        writer.Close();
                    }
                    writer = null;
                    return(null);
                }
                else
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sWriter = new System.IO.StringWriter(sb);
                    ser.Serialize(sWriter, this);
                    string result = sWriter.ToString();
                    sWriter.Close();
                    sWriter = null;
                    return result;
                }
            }
            catch (System.Exception e)
            {
                if (writer != null) writer.Close();
                if (sWriter != null) sWriter.Close();
                throw new UATException(enErrorCodes.SERIALIZATION_FAILED, e.Message);
            }
        } // Serialize

        public static CUsageRecordCollection DeSerialize(string str, bool isFile)
        {
            if (str == null || str == "") 
            { 
                return null;
            }
            
            XmlTextReader reader = null;

            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(CUsageRecordCollection));
                CUsageRecordCollection props = null;

                if (isFile)
                {
                    lock (typeof(CUsageRecordCollection))
                    {
                        reader = new XmlTextReader(str);
                        reader.XmlResolver = null;
                        props = (CUsageRecordCollection)ser.Deserialize(reader);
                        reader.Close();
                    }
                    reader = null;
                }
                else
                {
                    // The text is encoded to UTF-16 bytes and read through an XmlTextReader over a
                    // MemoryStream, so the resolver can be cleared on this path too. GetBytes
                    // writes no byte order mark, so the reader has to recognise UTF-16 from the
                    // bytes themselves.
                    try 
                    {
                        System.IO.MemoryStream ms = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(str));
                        reader = new XmlTextReader(ms);
                        reader.XmlResolver = null;
                        props = (CUsageRecordCollection)ser.Deserialize(reader);
                        reader.Close();
                    }
                    catch (System.Exception e)
                    {
                        if (reader != null) reader.Close();
                        throw new UATException(enErrorCodes.DESERIALIZATION_FAILED, e.Message);                    
                    }
                }
                return props;
            }
            catch (System.Exception e)
            {
                if (reader != null) reader.Close();
                throw new UATException(enErrorCodes.DESERIALIZATION_FAILED, e.Message);
            }
        }
    }

}
